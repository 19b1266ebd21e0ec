using System;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>Monisat's tractor record (veiculo.php), as the risk manager's vehicle query gives it.</summary>
	[Serializable]
	public class CadastroVeiculo : DrateVio.Virtual.Types.SolriRa.Monisat.Veiculo
	{
		public string tipoVeiculo { get; set; }
		public string frota { get; set; }
		public string rastreadora { get; set; }
		public string antena { get; set; }
	}
}
