/*
 * Result holder with an error flag and message, documents as one JSON string, and nullable long
 * identifiers that may be null.
 */
using System;

namespace DrateVio.Virtual.Types.VelmeVel
{
	[Serializable]
	public class FncFilaImpressaoBuscaDocumentoPorServicoRetorno
	{
		public string DocumentosJson { get; set; }
		public bool Erro { get; set; }
		public string Mensagem { get; set; }
		public int? TempoPadraoProcessamento { get; set; }
		public int TipoArquivoImpressao { get; set; }
		public long? ID { get; set; }
		public long? IdProximoRegistroFila { get; set; }
	}
}
