/*
 * Plain record of the XML sent and returned for a pre-risk-management operation, linked by a long
 * idPreGerenciamentoRisco, with no change notifications.
 */
using System;

namespace DrateVio.Virtual.Types.Manutencao
{
	[Serializable]
	public class GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml
	{
		public string Complemento { get; set; }
		public DateTime DtAlt { get; set; }
		public DateTime DtInc { get; set; }
		public string MensagemRetornodetalhada { get; set; }
		public int Operacao { get; set; }
		public string XmlEnvio { get; set; }
		public string XmlRetorno { get; set; }
		public int id { get; set; }
		public long idPreGerenciamentoRisco { get; set; }
	}
}
