/*
 * A plain serializable record of one return code and description logged for a lot. Unlike the
 * document occurrence record, it carries no SequenciaDocumento.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class DocumentoEletronicoLote_Ocorrencia
	{
		public DateTime DtInc { get; set; }
		public string InformacoesAdicionais { get; set; }
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public long NumeroLote { get; set; }
		public int TipoDocumento { get; set; }
		public string Uf { get; set; }
		public string CodigoRetorno { get; set; }
		public string DescricaoRetorno { get; set; }
		public int Sequencia { get; set; }
	}
}
