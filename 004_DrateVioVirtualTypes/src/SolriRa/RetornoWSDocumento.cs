/*
 * Outcome of sending a document: the file bytes, a message, the send situation and a print URL.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class RetornoWSDocumento
	{
		public byte[] ConteudoArquivo { get; set; }
		public string Mensagem { get; set; }
		public Enums.SituacaoEnvio SituacaoEnvio { get; set; }
		public string UrlImpressaoGR { get; set; }
	}
}
