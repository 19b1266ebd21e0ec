using System;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>Monisat's semitrailer record (semiReboque.php), as the risk manager's vehicle query gives it.</summary>
	[Serializable]
	public class CadastroSemiReboque : DrateVio.Virtual.Types.SolriRa.Monisat.Veiculo
	{
		public string categoria { get; set; }
	}
}
