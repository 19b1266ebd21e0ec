/*
 * Result of a client integration: an error flag and message, plus the client's document, name,
 * address, city and state.
 */
using System;

namespace DrateVio.Virtual.Types.Fusion
{
	[Serializable]
	public class RetornarIntegracaoFusionCliente
	{
		public bool Erro { get; set; }
		public string Mensagem { get; set; }
		public string CnpjCpfCodigo { get; set; }
		public string RazaoSocial { get; set; }
		public string Endereco { get; set; }
		public string Cidade { get; set; }
		public string Uf { get; set; }
	}
}
