/*
 * Pairs the ArquivoEnvio and ArquivoRetorno strings with the origin document's identifying numbers
 * and DtInc. Every value except the strings is non-nullable, so unset numbers read 0 and DtInc
 * reads DateTime.MinValue.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class ArquivoGerenciadoraRisco
	{
		public string ArquivoEnvio { get; set; }
		public string ArquivoRetorno { get; set; }
		public DateTime DtInc { get; set; }
		public int EmpresaDocumentoOrigem { get; set; }
		public int FilialDocumentoOrigem { get; set; }
		public int GrupoDocumentoOrigem { get; set; }
		public int NumeroSequenciaDocumentoOrigem { get; set; }
		public int Operacao { get; set; }
		public int TipoArquivo { get; set; }
		public int UnidadeDocumentoOrigem { get; set; }
		public int DiferenciadorNumeroDocumentoOrigem { get; set; }
		public int SerieDocumentoOrigem { get; set; }
		public int Sequencia { get; set; }
	}
}
