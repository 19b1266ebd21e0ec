using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	/// <summary>The registration (solicitacao_cadastro-grs) of a driver or of a vehicle with one risk manager through the platform.</summary>
	[Serializable]
	public class SendSolicitaCadastro
	{
		public string gerenciadora { get; set; }
		public string cnpj_embarcador { get; set; }
		public DrateVio.Virtual.Types.SolriRa.GerenciamentoRiscoSelectMotoristaRetorno motorista { get; set; }
		public DrateVio.Virtual.Types.SolriRa.GerenciamentoRiscoSelectVeiculoRetorno veiculo { get; set; }
	}
}
