using System;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>What Monisat's records of a vehicle carry (CadastroVeiculo, CadastroSemiReboque): the account's login, plate, registration, make and owner.</summary>
	[Serializable]
	public abstract class Veiculo
	{
		public string usuario { get; set; }
		public string senha { get; set; }
		public string placa { get; set; }
		public int renavam { get; set; }
		public string chassi { get; set; }
		public string ufPlaca { get; set; }
		public string cidadePlaca { get; set; }
		public string marca { get; set; }
		public string modelo { get; set; }
		public string cor { get; set; }
		public string cpfCnpjProprietario { get; set; }
		public string nomeProprietario { get; set; }
	}
}
