/*
 * Carries one document of a batch, together with the batch's own identifiers, as plain
 * auto-properties that raise no change notifications. Only DIferencIDorNumeroDocumento carries
 * AtributoCampo, and it gives just a column name. The nullable ints and DtEmissaoDocumento stay
 * null until they are set.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class XmlDocumentoEletronicoLote_Documento : BaseTypes
	{
		public string XmlDocumento { get; set; }
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public long NumeroLote { get; set; }
		public int TipoDocumento { get; set; }
		public string Uf { get; set; }
		public string CnpjCpfCodigoEmissorDocumento { get; set; }
		[AtributoCampo(NomeCampo = "diferenciadornumerodocumento")]
		public int? DIferencIDorNumeroDocumento { get; set; }
		public DateTime? DtEmissaoDocumento { get; set; }
		public int? FilialDocumento { get; set; }
		public int? NumeroSequenciaDocumento { get; set; }
		public int Sequencia { get; set; }
		public int? SerieDocumento { get; set; }
		public int? UnidadeDocumento { get; set; }
	}
}
