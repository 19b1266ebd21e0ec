/*
 * A plain serializable record of one exchange that keeps XmlEnvio and XmlRetorno side by side with
 * the Operacao, the result codes and messages, Empresa, Grupo and CodigoUsuario.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class GerenciadoraRisco_Retornows
	{
		public string CodigoPesquisa { get; set; }
		public string CodigoSituacaoPesquisa { get; set; }
		public int CodigoUsuario { get; set; }
		public string Complemento { get; set; }
		/// <summary>
		/// Nullable, so a record can hold no expiry at all, while DtInc reads DateTime.MinValue
		/// when it is never set.
		/// </summary>
		public DateTime? DtExpiracaoPesquisa { get; set; }
		public DateTime DtInc { get; set; }
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public string MensagemRetornodetalhada { get; set; }
		public int Operacao { get; set; }
		public string XmlEnvio { get; set; }
		public string XmlRetorno { get; set; }
		public int idGerenciadoraRisco { get; set; }
		public int id { get; set; }
	}
}
