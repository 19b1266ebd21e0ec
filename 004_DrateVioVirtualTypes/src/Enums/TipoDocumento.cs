using System;

namespace DrateVio.Virtual.Types.Enums
{
	public enum TipoDocumento
	{
		CCe = 1,
		CCeEletronica = 2,
		CTRC = 3,
		CTRCEletronico = 4,
		CTe = 5,
		ConhecimentoEletronico = 6,
		ConhecimentoTransporteTercerizacao = 7,
		DUV = 8,
		DesacordoPrestacaoServico = 9,
		DocumentoCarga = 10,
		DocumentoEletronicoLote = 11,
		DownloadNFSe_Xml = 12,
		EDocNFCe = 13,
		EDocNFe = 14,
		EventoCCe = 15,
		EventoDocumentoEletronico = 16,
		MDFaAverbado = 18,
		MDFe = 19,
		ManifestacaoDestinatario = 20,
		Manifesto = 17,
		ManifestoDestinatario = 21,
		ManifestoEletronico = 22,
		ManifestoEletronicoDeDocumentosFiscais = 23,
		ManifestoEletronicoDoc = 24,
		NFSEntradaMatriz = 25,
		NFSe = 26,
		NFServico = 27,
		NFe = 28,
		NFeDistribuicaoDFe = 29,
		NFeMDe = 30,
		NotaFiscal = 31,
		NotaFiscalEletronica = 32,
		NotaFiscalEventosEletronica = 33,
		NotaFiscaldeServicosEletrônicaNFS_e = 34,
		NFSeAutorizacao = 35
	}
}
