using System;

namespace DrateVio.Virtual.Types.PEF
{
	/// <summary>
	/// An address of the trip.
	/// </summary>
	[Serializable]
	public class EnderecoPEF
	{
		public string CEP { get; set; }
		public string Cidade { get; set; }
		public int? CodigoIbgeCidade { get; set; }
		public string UF { get; set; }
	}
}
