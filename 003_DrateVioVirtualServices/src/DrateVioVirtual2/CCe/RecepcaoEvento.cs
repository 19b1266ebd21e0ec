/*
 * Sends a batch of Carta de Correção Eletrônica events to the SEFAZ reception-event web service
 * and turns the reply into a RetornoDrateVioVirtual2. Enviar runs four guarded stages in order:
 * load the configuration, build the envelope XML from the stored batch, sign and transmit it, then
 * process the reply inside a database transaction. A stage that fails stops the run and returns an
 * error result instead of throwing. AssinarEnvCCe signs the envelope, then TransmitirEnvCCe
 * validates it against the schema, calls the service, saves both documents to disk and the
 * database, and stamps the batch's send time. All stages share the connection and the Configuracao
 * loaded by the first stage.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.BLL.DrateVioVirtual2.CCe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.NFe.RecepcaoEvento;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Text;
using System.Xml;
using nfe = DrateVio.Virtual.Services.WS.NFe.RecepcaoEvento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CCe
{
    /// <summary>
    /// Classe responsável por realizar os Eventos de CCe de acordo com o webservice da Sefaz da UF do EMITENTE
    /// </summary>
    public class RecepcaoEvento : BaseObject
    {
        #region Campos

        /// <summary>
        /// Connection used by every stage, including the transaction around reply processing.
        /// </summary>
        private PelvivioConnection Conexao;
        /// <summary>
        /// Filled by Carregar in Enviar. TransmitirEnvCCe and AssinarEnvCCe read its certificate
        /// serial, URL, proxy, version and state code, so they depend on Enviar having loaded it
        /// first.
        /// </summary>
        private Configuracao configuracao;

        #endregion Campos

        #region Construtores

        public RecepcaoEvento(PelvivioConnection pConexao)
        {
            Conexao = pConexao;
            configuracao = new Configuracao(pConexao);
        }

        #endregion Construtores

        #region Enviar

        /// <summary>
        /// Metodo para transmitir o documento para a SEFAZ
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pUF"></param>
        /// <param name="pNumeroLote"></param>
        /// <returns></returns>
        public RetornoDrateVioVirtual2 Enviar(int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            string vXmlEnvio;
            XmlDocument xmlResposta;

            // This empty instance is overwritten by EnvCCe's result before it is read.
            Types.LoteExportacaoEdi lote = new Types.LoteExportacaoEdi();
            // Pre-filled with the batch key so every early return still identifies the batch; on
            // success the object returned by ProcessarRetEnvCCe replaces it.
            RetornoDrateVioVirtual2 retorno = new RetornoDrateVioVirtual2()
            {
                TipoDocumento = Types.Enums.TipoDocumento.CCe,
                Grupo = pGrupo,
                Empresa = pEmpresa,
                UF = pUF,
                NumeroLote = pNumeroLote
            };

            try
            {
                // Must succeed first, because the emission environment, Versao, certificate serial
                // and web-service URL used by later stages all come from this call.
                configuracao.Carregar(pGrupo, pEmpresa, pUF, Types.Enums.TipoDocumento.CCe, pNumeroLote, ServicoDocumentoEletronico.RecepcaoEvento, false);
                retorno.AmbienteEmissao = configuracao.AmbienteEmissao;
            }
            catch (Exception ex)
            {
                retorno.SituacaoProcessamento = SituacaoProcessamento.ErroNoProcessamento;
                retorno.Mensagem = string.Format("Ocorreu um erro ao Carregar as Configurações:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }

            try
            {
                // Builds the envelope from the stored batch and returns it through vXmlEnvio; the
                // returned batch carries a ChildLog of problems found while building.
                lote = BLL.DrateVioVirtual2.CCe.ArquivoXML.EnvCCe(Conexao, out vXmlEnvio, pGrupo, pEmpresa, pUF, pNumeroLote, configuracao.Versao);
                // Any log entry counts as failure, so the batch is not sent and the messages
                // gathered by GeraMsgLote become the result message.
                if (lote.ChildLog.Count > 0)
                {
                    retorno.SituacaoProcessamento = SituacaoProcessamento.ErroNoProcessamento;
                    retorno.Mensagem = BLL.LoteExportacaoEdi.GeraMsgLote(lote);
                    using (BLL.DocumentoEletronicoLote documentoEletLote = new BLL.DocumentoEletronicoLote(Conexao))
                    {
                    }

                    return retorno;
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoProcessamento = SituacaoProcessamento.ErroNoProcessamento;
                retorno.Mensagem = string.Format("Ocorreu um erro ao tentar gerar o arquivo de Envio da CCe:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }

            try
            {
                XmlDocument vXmlEventoEnvio = new XmlDocument();

                // LoadXml throws XmlException on malformed text, which lands in the schema-failure
                // branch below.
                vXmlEventoEnvio.LoadXml(vXmlEnvio);

                // AssinarEnvCCe is evaluated as the argument, so the schema check and the
                // transmission both see the signed document.
                xmlResposta = TransmitirEnvCCe(pGrupo, pEmpresa, pUF, pNumeroLote, AssinarEnvCCe(vXmlEventoEnvio));
            }
            catch (XmlException ex)
            {
                // Reached for schema rejections from TransmitirEnvCCe and for any other
                // XmlException, such as a malformed envelope or reply. Only this branch records
                // the failure on the batch through UpdateFalhaSchemaEnvio.
                retorno.SituacaoProcessamento = SituacaoProcessamento.ErroNoProcessamento;
                retorno.Mensagem = string.Format("Ocorreu um erro na transmissão do arquivo:\r\n{0}\t{1}", ex.Message, ex.InnerException);

                using (BLL.DocumentoEletronicoLote documentoEletLote = new BLL.DocumentoEletronicoLote(Conexao))
                {
                    documentoEletLote.UpdateFalhaSchemaEnvio(pGrupo, pEmpresa, pUF, (int)Types.Enums.TipoDocumento.CCe, pNumeroLote, ex.Message);
                }

                return retorno;
            }
            catch (Exception ex)
            {
                // Other errors, such as certificate or network failures, return without updating
                // the batch record.
                retorno.SituacaoProcessamento = SituacaoProcessamento.ErroNoProcessamento;
                retorno.Mensagem = string.Format("Ocorreu um erro na transmissão do arquivo:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }

            try
            {
                // Only reply processing is transactional; the XML row and send date written during
                // transmission are already saved and stay if this stage rolls back.
                Conexao.BeginTransaction();

                using (DrateVio.Virtual.BLL.DrateVioVirtual2.CCe.Retorno retornoCCe = new DrateVio.Virtual.BLL.DrateVioVirtual2.CCe.Retorno(Conexao))
                {
                    // Replaces the pre-filled result with the one built from the reply. If this
                    // call throws, the catch below edits the original object instead.
                    retorno = retornoCCe.ProcessarRetEnvCCe(pGrupo, pEmpresa, pUF, pNumeroLote, xmlResposta, configuracao.Versao);
                }

                Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Rolls back only what reply processing wrote; the saved envelope and reply files
                // and the stored XML row remain.
                Conexao.RollbackTransaction();
                retorno.SituacaoProcessamento = SituacaoProcessamento.ErroNoProcessamento;
                retorno.Mensagem = string.Format("Ocorreu um erro ao tentar processar o retorno da CCe:\r\n{0}\t{1}", ex.Message, ex.InnerException);

                using (BLL.DocumentoEletronicoLote documentoEletLote = new BLL.DocumentoEletronicoLote(Conexao))
                {
                }

                return retorno;
            }

            return retorno;
        }

        /// <summary>
        /// Transmitir o xml assinado para a Sefaz
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pUF"></param>
        /// <param name="pNumeroLote"></param>
        /// <param name="xmlRecepcaoEvento"></param>
        private XmlDocument TransmitirEnvCCe(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument xmlRecepcaoEvento)
        {
            // The batch number is left-padded to eight digits, so 1234 gives EnvCCe-00001234.xml.
            // Numbers of nine or more digits are kept whole, since PadLeft never truncates.
            string vArquivoEnvio = "EnvCCe-" + pNumeroLote.ToString().PadLeft(8, '0') + ".xml";
            string vArquivoRetorno = "RetCCe-" + pNumeroLote.ToString().PadLeft(8, '0') + ".xml";
            FileSystem vFileSystem = new FileSystem(pGrupo, pEmpresa);

            using (DrateVio.Virtual.BLL.DrateVioVirtual2.ValidaDocumento validaDocumento = new BLL.DrateVioVirtual2.ValidaDocumento(Conexao))
            {
                // A non-empty string is the validation error text; an empty or null result means
                // the document passed.
                var validateXml = validaDocumento.ValidarSchema(xmlRecepcaoEvento, Types.Enums.TipoDocumento.CCe, configuracao);

                if (!string.IsNullOrEmpty(validateXml))
                {
                    // The rejected envelope is still written to disk before the XmlException is
                    // thrown, so the failing document is kept.
                    vFileSystem.Save(ServicoDocumentoEletronico.RecepcaoEvento, vArquivoEnvio, xmlRecepcaoEvento);
                    vFileSystem.Dispose();
                    throw new XmlException(validateXml);
                }
            }

            // Envia o Request
            var certificado = CertificadoDigital.GetCertificado(configuracao.SerialCertificadoDigital);
            using (nfe.RecepcaoEvento reception = new nfe.RecepcaoEvento())
            {
                // The SOAP header carries the issuing state's IBGE code and the layout version of
                // the payload.
                var nfeCabMsg = new nfeCabecMsg { cUF = configuracao.CodigoIBGEEstado.ToString(), versaoDados = configuracao.Versao };
                reception.ClientCertificates.Add(certificado);
                reception.nfeCabecMsgValue = nfeCabMsg;
                reception.Url = configuracao.UrlWebService;
                reception.Proxy = Network.CreateWebProxy(configuracao.Proxy);

                XmlDocument xmlResposta = new XmlDocument();
                // The reply node is re-parsed into a standalone XmlDocument through its OuterXml.
                xmlResposta.LoadXml(reception
                            .nfeRecepcaoEvento(xmlRecepcaoEvento)
                            .OuterXml);

                // Envelope and reply are saved only after a reply arrives, so a failed call leaves
                // no files from this stage.
                vFileSystem.Save(ServicoDocumentoEletronico.RecepcaoEvento, vArquivoEnvio, xmlRecepcaoEvento);
                vFileSystem.Save(ServicoDocumentoEletronico.RecepcaoEventoRetorno, vArquivoRetorno, xmlResposta);
                vFileSystem.Dispose();

                // Runs before the send date is stamped, so a database error here stops the date
                // update and surfaces in Enviar as a transmission failure.
                GravarXmlBanco(pGrupo, pEmpresa, pUF, pNumeroLote, xmlRecepcaoEvento, xmlResposta);

                Types.DocumentoEletronicoLote documentoEletronico = new Types.DocumentoEletronicoLote();
                documentoEletronico.Grupo = pGrupo;
                documentoEletronico.Empresa = pEmpresa;
                documentoEletronico.Uf = pUF;
                documentoEletronico.TipoDocumento = (int)Types.Enums.TipoDocumento.CCe;
                documentoEletronico.NumeroLote = pNumeroLote;
                // The send time comes from the database server clock, not from the local machine.
                documentoEletronico.DtEnvio = BLL.Generico.DataHoraServidor(Conexao);
                BLL.DocumentoEletronicoLote.Update(Conexao, documentoEletronico);

                #region Log de Utilização de Serviços SEFAZ

                // Convert.ToBoolean returns false for a missing (null) setting, so logging stays
                // off unless the key is present; a non-boolean value throws FormatException.
                bool vLogFeatureLiberada = Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]);
                if (vLogFeatureLiberada)
                {
                    // Frame 0 is this method and frame 1 is Enviar, so frame 3 is two calls above
                    // Enviar. JIT inlining can shift which method this names.
                    string vNomeRotina = new StackFrame(3).GetMethod().ToString();

                    StringBuilder vParams = new StringBuilder();
                    vParams.AppendFormat("Grupo: {0} ", pGrupo);
                    vParams.AppendFormat("Empresa: {0} ", pEmpresa);
                    vParams.AppendFormat("UF: {0} ", pUF);
                    vParams.AppendFormat("Número Lote: {0} ", pNumeroLote);

                    string vMensagem = "Envio de evento da Carta de Correção Eletrônica";

                    DrateVio.Virtual.BLL.LogSistema.GeraLogConsultas(Conexao, 1, vNomeRotina, vParams.ToString(), vMensagem, false);
                }

                #endregion Log de Utilização de Serviços SEFAZ

                return xmlResposta;
            }
        }

        #endregion Enviar

        #region Assinar

        /// <summary>
        /// Assinar o XML do Envio do evento da CCe
        /// </summary>
        /// <param name="xmlAssinar"></param>
        /// <returns></returns>
        private XmlDocument AssinarEnvCCe(XmlDocument xmlAssinar)
        {
            using (AssinaturaDigital assinaDoc = new AssinaturaDigital())
            {
                var certificado = CertificadoDigital.GetCertificado(configuracao.SerialCertificadoDigital);
                // Signs the evento element with an enveloped signature, referenced through its Id
                // attribute and using SHA-1. The certificate is looked up by serial here,
                // separately from the lookup in TransmitirEnvCCe.
                return assinaDoc.AssinaDocumento(certificado, "evento", xmlAssinar, TipoAssinatura.Envelopada, true, "Id", TipoAlgoritmoAssinatura.Sha1, false);
            }
        }

        #endregion Assinar

        #region GravarXMLBanco

        /// <summary>
        /// Metodo para gravar o XML no Banco de Dados
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pUF"></param>
        /// <param name="pNumeroLote"></param>
        /// <param name="pXmlEnvio"></param>
        /// <param name="pXmlResposta"></param>
        private void GravarXmlBanco(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlEnvio, XmlDocument pXmlResposta)
        {
            try
            {
                // Stores envelope and reply text together, timestamped with the database server
                // clock.
                Types.XmlDocumentoEletronicoLote documento = new Types.XmlDocumentoEletronicoLote()
                {
                    Grupo = pGrupo,
                    Empresa = pEmpresa,
                    TipoDocumento = (int)Types.Enums.TipoDocumento.CCe,
                    Uf = pUF,
                    NumeroLote = pNumeroLote,
                    XmlEnvio = pXmlEnvio.OuterXml,
                    XmlRetornoProcessamento = pXmlResposta.OuterXml,
                    DtInc = BLL.Generico.DataHoraServidor(Conexao)
                };

                // Only the first transmission of a batch key is kept; later resends with the same
                // group, company, UF and batch number leave the existing row untouched.
                if(!BLL.XmlDocumentoEletronicoLote.Exists(Conexao, pGrupo, pEmpresa, pUF, Types.Enums.TipoDocumento.CCe, pNumeroLote))
                    BLL.XmlDocumentoEletronicoLote.Insert(Conexao, documento);
            }
            catch (Exception ex)
            {
                // The original message and inner exception are copied into the text, but the
                // original is not attached as InnerException, so its stack trace is lost.
                throw new Exception(string.Format("Ocorreu um erro ao tentar gravar o XML no Banco de Dados: {0}\t{1}", ex.Message, ex.InnerException));
            }
        }

        #endregion GravarXMLBanco
    }
}
