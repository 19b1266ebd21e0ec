/*
 * Holds one pre-risk-management record: its long ID and number, company, group, user and manager
 * id, the driver, vehicle and three trailers as strings, and an Erro flag with a Mensagem.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class PreGerenciamentoRiscoSelectRetorno
	{
		public string Carreta1 { get; set; }
		public string Carreta2 { get; set; }
		public string Carreta3 { get; set; }
		public int CodigoUsuario { get; set; }
		public int Empresa { get; set; }
		public bool Erro { get; set; }
		public int Grupo { get; set; }
		public long ID { get; set; }
		public int IdGerenciadoraRisco { get; set; }
		public string Motorista { get; set; }
		public string NumeroPreGerenciamentoRisco { get; set; }
		public string Veiculo { get; set; }
		public string Mensagem { get; set; }
	}
}
