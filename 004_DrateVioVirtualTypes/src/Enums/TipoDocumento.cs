using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>
	/// Document types by the codes that are stored and compared: CT-e 6, NFS-e 10, NF-e 12, manifest 23,
	/// MDF-e 142; the names of one document share its code, the other names have codes no stored type uses.
	/// </summary>
	public enum TipoDocumento
	{
		CCe = 1,
		CCeEletronica = 1,
		CTRC = 3,
		CTRCEletronico = 4,
		CTe = 6,
		ConhecimentoEletronico = 6,
		ConhecimentoTransporteTercerizacao = 6,
		DUV = 8,
		DesacordoPrestacaoServico = 9,
		DocumentoCarga = 36,
		DocumentoEletronicoLote = 11,
		DownloadNFSe_Xml = 37,
		EDocNFCe = 13,
		EDocNFe = 12,
		EventoCCe = 15,
		EventoDocumentoEletronico = 16,
		MDFaAverbado = 18,
		MDFe = 142,
		ManifestacaoDestinatario = 20,
		Manifesto = 23,
		ManifestoDestinatario = 21,
		ManifestoEletronico = 142,
		ManifestoEletronicoDeDocumentosFiscais = 142,
		ManifestoEletronicoDoc = 38,
		NFSEntradaMatriz = 25,
		NFSe = 10,
		NFServico = 10,
		NFe = 12,
		NFeDistribuicaoDFe = 29,
		NFeMDe = 30,
		NotaFiscal = 12,
		NotaFiscalEletronica = 12,
		NotaFiscalEventosEletronica = 12,
		NotaFiscaldeServicosEletrônicaNFS_e = 12,
		NFSeAutorizacao = 39
	}
}
