using System;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>Monisat's tractor lookup (buscaVeiculo.php): the account's login and the plate.</summary>
	[Serializable]
	public class BuscaVeiculo
	{
		public string usuario { get; set; }
		public string senha { get; set; }
		public string placa { get; set; }
	}
}
