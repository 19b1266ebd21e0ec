using System;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>Monisat's driver lookup (buscaMotorista.php): the account's login and the driver's CPF.</summary>
	[Serializable]
	public class BuscaMotorista
	{
		public string usuario { get; set; }
		public string senha { get; set; }
		public string cpf { get; set; }
	}
}
