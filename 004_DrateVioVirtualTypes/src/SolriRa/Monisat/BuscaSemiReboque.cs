using System;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>Monisat's semitrailer lookup (buscaSemiReboque.php): the account's login and the plate.</summary>
	[Serializable]
	public class BuscaSemiReboque
	{
		public string usuario { get; set; }
		public string senha { get; set; }
		public string placa { get; set; }
	}
}
