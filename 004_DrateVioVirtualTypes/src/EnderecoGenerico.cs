using System;

namespace DrateVio.Virtual.Types
{
	/// <summary>
	/// An address of the trip.
	/// </summary>
	[Serializable]
	public class EnderecoGenerico
	{
		public string CEP { get; set; }
		public string Cidade { get; set; }
		public int? CodigoIbgeCidade { get; set; }
		public string UF { get; set; }
	}
}
