/*
 * A plain serializable record of one document in an electronic-document lot: its keys, identifying
 * numbers, access key and the status the answer gave it. Its auto-properties enforce no rules.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class DocumentoEletronicoLote_Documento
	{
		public string ChaveAcesso { get; set; }
		public string CnpjCpfCodigoEmissorDocumento { get; set; }
		/// <summary>
		/// The nullable members stay null until set. The non-nullable ones, such as Empresa,
		/// Situacao and NumeroLote, read 0 instead.
		/// </summary>
		public int? CodigoStatusResposta { get; set; }
		public string DescricaoStatusResposta { get; set; }
		public int? DiferenciadorNumeroDocumento { get; set; }
		public int Empresa { get; set; }
		public int? FilialDocumento { get; set; }
		public int Grupo { get; set; }
		public long? NumeroSequenciaDocumento { get; set; }
		public int? SerieDocumento { get; set; }
		public int Situacao { get; set; }
		public int TipoDocumento { get; set; }
		public int TipoProcessamento { get; set; }
		public int? UnidadeDocumento { get; set; }
		public long NumeroLote { get; set; }
		public string Observacao { get; set; }
		public int Sequencia { get; set; }
		public long? IdReinfDeclaracaoEvento { get; set; }
		public string Uf { get; set; }
	}
}
