/*
 * A plain serializable record of one exchange keyed by Sequencia: XmlEnvio and XmlRetorno as
 * strings, with Operacao, Complemento, MensagemRetornoDetalhada and timestamps.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class GerenciamentoRisco_Xml
	{
		public string Complemento { get; set; }
		public DateTime DtAlt { get; set; }
		public DateTime DtInc { get; set; }
		public string MensagemRetornoDetalhada { get; set; }
		public int Operacao { get; set; }
		public long Sequencia { get; set; }
		public string XmlEnvio { get; set; }
		public string XmlRetorno { get; set; }
	}
}
