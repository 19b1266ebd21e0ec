/*
 * Downloads an NF-e by access key through the SEFAZ distribution service. Download_ChaveAcesso
 * runs four guarded stages: load the configuration for the DistribuicaoDFeChNFe service, build the
 * request XML, validate and transmit it through TransmiteNFeDistribuicaoDFe, then hand the reply
 * to the business-layer Retorno inside a transaction. Failures in configuration, generation and
 * processing, and XmlExceptions during transmission, become a RetornoDrateVioVirtual2Simples with
 * Sucesso false. Other transmission errors propagate to the caller.
 */
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.BLL.DrateVioVirtual2.DFe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.DFe.nfeDistDFeInteresse;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Net;
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.DFe
{
    /// <summary>
    /// Classe responsável por realizar as Consultas da NFE de acordo com o WebService da Sefaz da UF do TOMADOR DO SERVIÇO
    /// </summary>
    public class ConsultaNFe : ServiceBase
    {
        #region Construtores

        public ConsultaNFe(PelvivioConnection pConexao)
            : base(pConexao)
        {
        }

        #endregion Construtores

        /// <summary>
        /// Metodo para Realizar o Download da NFe via ChaveAcesso
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pFilial"></param>
        /// <param name="pChaveAcesso"></param>
        /// <returns></returns>
        public RetornoDrateVioVirtual2Simples Download_ChaveAcesso(int pGrupo, int pEmpresa, int pFilial, string pChaveAcesso)
        {
            // Returned as it is only on failure paths; on success it is replaced by the
            // DownloadNFe result.
            RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();

            RetornoGeracaoXml retornoGeracaoXml;
            XmlDocument xmlResposta;

            try
            {
                base.Conexao.WriteLineLog("Carregando as Configurações.", TipoMensagemLog.Debug);
                // Loads the Configuracao from ServiceBase that TransmiteNFeDistribuicaoDFe and the
                // ArquivoXml and Retorno objects all read.
                Configuracao.Carregar(TipoDocumento.NFe, pGrupo, pEmpresa, pFilial, ServicoDocumentoEletronico.DistribuicaoDFeChNFe);
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = string.Format("Ocorreu um Erro ao carregar as configurações: {0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }

            try
            {
                base.Conexao.WriteLineLog("Iniciando Geração do Arquivo Xml.", TipoMensagemLog.Debug);
                // The generator is disposed right after GerarXml, and only its XmlGerado is used
                // afterwards.
                using (DrateVio.Virtual.BLL.DrateVioVirtual2.DFe.ArquivoXml arquivoXml = new DrateVio.Virtual.BLL.DrateVioVirtual2.DFe.ArquivoXml(base.Conexao, Configuracao))
                    retornoGeracaoXml = arquivoXml.GerarXml(pGrupo, pEmpresa, pFilial, pChaveAcesso);
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = string.Format("Ocorreu um Erro ao tentar gerar o arquivo de envio: {0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }

            try
            {
                XmlDocument vXmlEnvio = new XmlDocument();
                // Copies the generated document into a new XmlDocument through OuterXml, so
                // validation and transmission work on a separate instance.
                vXmlEnvio.LoadXml(retornoGeracaoXml.XmlGerado.OuterXml);
                xmlResposta = TransmiteNFeDistribuicaoDFe(pGrupo, pEmpresa, pFilial, vXmlEnvio);
            } 
            catch (XmlException ex)
            {
                // Only XmlException is caught here, which covers schema rejections thrown by
                // TransmiteNFeDistribuicaoDFe. Certificate, network or SOAP errors are not caught
                // and leave the method.
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = string.Format("Ocorreu um erro na transmissão do arquivo:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }
            
            try
            {
                // Only reply processing is transactional; the request and reply files are already
                // on disk when it starts.
                base.Conexao.BeginTransaction();

                using (DrateVio.Virtual.BLL.DrateVioVirtual2.DFe.Retorno retornoDFe = new DrateVio.Virtual.BLL.DrateVioVirtual2.DFe.Retorno(base.Conexao, Configuracao))
                {
                    retorno = retornoDFe.DownloadNFe(pGrupo, pEmpresa, pFilial, xmlResposta);
                }

                base.Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                // If DownloadNFe threw, retorno is still the empty object created at the start. If
                // the commit failed, it is DownloadNFe's result, now marked unsuccessful.
                base.Conexao.RollbackTransaction();
                
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = string.Format("Ocorreu um erro ao tentar processar o donwload da Nota Fiscal:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }

            return retorno;
        }

        #region Distribuicao

        /// <summary>
        /// Transmitir o xml para a Sefaz
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pFilial"></param>
        /// <param name="XmlRecepcaoConsulta"></param>
        private XmlDocument TransmiteNFeDistribuicaoDFe(int pGrupo, int pEmpresa, int pFilial, XmlDocument XmlRecepcaoConsulta)
        {
            // A 14-digit local timestamp to the second, used as the file-name prefix; two calls
            // within the same second produce the same file names.
            string vVersao = DateTime.Now.ToString("yyyyMMddHHmmss");

            string vArquivoEnvio = vVersao + "-download-nfe.xml";
            string vArquivoRetorno = vVersao + "-ret-download-nfe.xml";

            FileSystem vFileSystem = new FileSystem(pGrupo, pEmpresa);

            using (DrateVio.Virtual.BLL.DrateVioVirtual2.ValidaDocumento validaDocumento = new ValidaDocumento(base.Conexao))
            {
                // An empty or null result means the request passed; anything else is the error
                // text that becomes the XmlException message.
                var validateXml = validaDocumento.ValidarSchema(XmlRecepcaoConsulta, TipoDocumento.NFe, Configuracao);
                if (!string.IsNullOrEmpty(validateXml))
                {
                    // A rejected request is saved under the DistribuicaoDFeChNFeEnvio area, while
                    // an accepted one is saved under DistribuicaoDFeChNFe below.
                    vFileSystem.Save(ServicoDocumentoEletronico.DistribuicaoDFeChNFeEnvio, vArquivoEnvio, XmlRecepcaoConsulta);
                    vFileSystem.Dispose();
                    throw new XmlException(validateXml);
                }
            }

            //Envia o Request

            var certificado = CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital);
            
            // Unlike the CT-e clients, no message header is set on this client; only the
            // certificate, URL and proxy are configured.
            using (var distribuicaoDFe = new NFeDistribuicaoDFe())
            {
                distribuicaoDFe.ClientCertificates.Add(certificado);
                distribuicaoDFe.Url = Configuracao.UrlWebService;                
                // Process-wide setting that forces TLS 1.2 for every later connection in the
                // application.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                distribuicaoDFe.Proxy = Network.CreateWebProxy(Configuracao.Proxy);

                XmlDocument xmlResposta = new XmlDocument();
                xmlResposta.LoadXml(distribuicaoDFe
                            .nfeDistDFeInteresse(XmlRecepcaoConsulta)
                            .OuterXml);

                // Files are written only after the service has answered, so if the call throws
                // nothing from this transmission is saved.
                vFileSystem.Save(ServicoDocumentoEletronico.DistribuicaoDFeChNFe, vArquivoEnvio, XmlRecepcaoConsulta);
                vFileSystem.Save(ServicoDocumentoEletronico.DistribuicaoDFeChNFeRetorno, vArquivoRetorno, xmlResposta);
                vFileSystem.Dispose();

                return xmlResposta;
            }
        }

        #endregion
    }
}
