/*
 * A plain serializable record of one return code and description logged for a document of a lot,
 * carrying the lot's keys and SequenciaDocumento. DtInc reads DateTime.MinValue until set.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class DocumentoEletronicoLote_Documento_Ocorrencia
	{
		public string CodigoRetorno { get; set; }
		public string DescricaoRetorno { get; set; }
		public DateTime DtInc { get; set; }
		public string InformacoesAdicionais { get; set; }
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public long NumeroLote { get; set; }
		public int TipoDocumento { get; set; }
		public string Uf { get; set; }
		public int Sequencia { get; set; }
		public int SequenciaDocumento { get; set; }
	}
}
