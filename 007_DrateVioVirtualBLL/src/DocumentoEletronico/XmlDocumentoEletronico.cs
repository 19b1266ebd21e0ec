using System;
using System.Collections.Generic;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// XML of electronic documents imported into the system (table xmldocumentoeletronico, one row
    /// per access key).
    /// </summary>
    public class XmlDocumentoEletronico : BaseBLL
    {
        #region Construtores
        private XmlDocumentoEletronico(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The XML stored under pChaveAcesso; HasRow false when there is none.</summary>
        public static Types.XmlDocumentoEletronico SelectByChaveAcesso(PelvivioConnection pConexao, string pChaveAcesso)
        {
            return new XmlDocumentoEletronico(pConexao).ConsultarUm<Types.XmlDocumentoEletronico>(
                "select * from xmldocumentoeletronico where chaveacesso = @chaveacesso order by id desc limit 1", Parametro("chaveacesso", pChaveAcesso));
        }

        public static int DeleteByChaveAcesso(PelvivioConnection pConexao, string pChaveAcesso)
        {
            return new XmlDocumentoEletronico(pConexao).Executar("delete from xmldocumentoeletronico where chaveacesso = @chaveacesso", Parametro("chaveacesso", pChaveAcesso));
        }

        /// <summary>
        /// Stores the XML of pArquivo as the document whose access key is the Id of its infNFe/infCte/infMDFe
        /// element (without the letters in front). Fills pDocumento with the row and returns its id;
        /// 0 when the XML holds no access key. Malformed XML throws.
        /// </summary>
        public static long ImportaXmlDocumentoEletronicoSEFAZ(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, ArquivoTexto pArquivo,
                                                              ref Types.XmlDocumentoEletronico pDocumento, int pOrigem)
        {
            XmlDocument lXml = new XmlDocument();
            lXml.LoadXml(pArquivo.Conteudo);

            XmlElement lInfo = (XmlElement)lXml.SelectSingleNode("//*[local-name()='infNFe' or local-name()='infCte' or local-name()='infMDFe'][@Id]");
            string lChave = lInfo == null ? null : lInfo.GetAttribute("Id").TrimStart('N', 'F', 'e', 'C', 'T', 'M', 'D');
            if (lChave == null || lChave.Length != 44)
                return 0;

            XmlDocumentoEletronico lBll = new XmlDocumentoEletronico(pConexao);
            pDocumento = new Types.XmlDocumentoEletronico()
            {
                id = Convert.ToInt64(lBll.Escalar("select nextval('xmldocumentoeletronico_id_seq')")),
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                ChaveAcesso = lChave,
                NomeArquivo = pArquivo.Nome,
                ConteudoXml = pArquivo.Conteudo,
                Origem = pOrigem
            };
            lBll.Inserir("xmldocumentoeletronico", pDocumento);
            return pDocumento.id;
        }
        /// <summary>
        /// The XML of the document pChaveAcesso as stored (xmldocumentoeletronico), the newest
        /// first; empty when none is stored.
        /// </summary>
        public static List<Types.RetornoExportarXml> ExportarXmlEmissao(PelvivioConnection pConexao, string pChaveAcesso)
        {
            return new XmlDocumentoEletronico(pConexao).Consultar<Types.RetornoExportarXml>(
                "select conteudoxml from xmldocumentoeletronico where chaveacesso = @chaveacesso order by id desc", Parametro("chaveacesso", pChaveAcesso));
        }

        /// <summary>
        /// The XML sent for the cancellation events (type 110111) of the document pChaveAcesso:
        /// the sending XML of each event's batch (xmldocumentoeletronicolote), the newest first;
        /// empty when it was never cancelled.
        /// </summary>
        public static List<Types.RetornoExportarXml> ExportarXmlCancelamento(PelvivioConnection pConexao, string pChaveAcesso)
        {
            return new XmlDocumentoEletronico(pConexao).Consultar<Types.RetornoExportarXml>(
                "select x.xmlenvio as conteudoxml from documentoeletronicoeventoregistrado e join xmldocumentoeletronicolote x on x.grupo = e.grupodocumento " +
                "and x.empresa = e.empresadocumento and x.uf = e.ufemissordocumento and x.numerolote = e.numerolote " +
                "where e.idevento = 'ID110111' || @chaveacesso || right(e.idevento, 2) and x.xmlenvio is not null order by e.sequencia desc",
                Parametro("chaveacesso", pChaveAcesso));
        }
        #endregion
    }
}
