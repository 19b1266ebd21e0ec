using System;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	/// <summary>
	/// The contract a PagBem answer gives back.
	/// </summary>
	[Serializable]
	public class retContratoFreteResultado
	{
		public string CIOT { get; set; }
		public long idViagem { get; set; }
	}
}
