using System;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>Monisat's reference list request (listar*.php): the account's login and, for tracker models, the tracker brand.</summary>
	[Serializable]
	public class BuscaListas
	{
		public string usuario { get; set; }
		public string senha { get; set; }
		public string marcaRastreador { get; set; }
	}
}
