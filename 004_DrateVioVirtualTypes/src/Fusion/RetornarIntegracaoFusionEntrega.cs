/*
 * Result of a delivery integration: an error flag and message, the client document, a long id, and
 * nullable company, group and integration state.
 */
using System;

namespace DrateVio.Virtual.Types.Fusion
{
	[Serializable]
	public class RetornarIntegracaoFusionEntrega
	{
		public string CnpjCpfCodigoCliente { get; set; }
		public bool Erro { get; set; }
		public string Mensagem { get; set; }
		public int? Empresa { get; set; }
		public int? Grupo { get; set; }
		public int? SituacaoIntegracao { get; set; }
		public long Id { get; set; }
	}
}
