/*
 * Sends a DMSe batch to the Tecnosistemas web service and turns the reply into a RetornoWSDMSe.
 * EnviarDMSe drives the whole path: it loads the batch configuration into a field, builds the
 * batch XML through the BLL, signs it on the "Lote" element and transmits it with a client
 * certificate. It then stores both the sent and received XML against the matching declaration and
 * reads the reply code. AssinarXML and TransmitirEnvioDMSe read the configuration field, so they
 * rely on EnviarDMSe having loaded it first.
 */
using DrateVio.Virtual.Types.DMSe;
using System;
using System.Linq;
using System.Xml;

namespace DrateVio.Virtual.Services.DMSe
{
    /// <summary>
    /// Classe que processa as requisições ao WS da Tecnosistemas
    /// </summary>
    public class Tecnosistemas100
    {

        #region Atributos

        /// <summary>
        /// Connection passed in by the caller; it is handed to every BLL object created here and is
        /// also used to write log lines.
        /// </summary>
        private OpenAccess.PelvivioConnection conexao;

        /// <summary>
        /// Null until EnviarDMSe loads it; supplies the certificate serial and the web service URL
        /// for signing and transmission.
        /// </summary>
        private DrateVio.Virtual.Types.DMSe.Configuracao configuracao;

        #endregion

        #region Construtor

        /// <summary>
        /// Construtor do objeto
        /// </summary>
        /// <param name="pConexao"></param>
        public Tecnosistemas100(OpenAccess.PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }

        #endregion

        #region EnviarDMSe

        /// <summary>
        /// Efetua o envio de um lote de DMSe ao webservice
        /// </summary>
        /// <param name="pGrupo">Grupo do lote</param>
        /// <param name="pEmpresa">Empresa remetente do lote</param>
        /// <param name="pUf">Uf da empresa</param>
        /// <param name="pTipodocumento">Tipo de documento do lote</param>
        /// <param name="pNumerolote">Número do lote</param>
        /// <returns>Retorno do processamento do envio do lote de DMSe</returns>
        public RetornoWSDMSe EnviarDMSe(int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote)
        {
            // Built with the batch key so the early-failure paths below can return it; a
            // successful transmission replaces it with the object from ProcessarRetornoDMSe.
            DrateVio.Virtual.Types.DMSe.RetornoWSDMSe retorno = new Types.DMSe.RetornoWSDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);

            System.Xml.XmlDocument _mXmlEnvio = new XmlDocument();
            try
            {
                // Must run before AssinarXML and TransmitirEnvioDMSe, which both read this field
                // for the certificate serial and URL.
                this.configuracao = DrateVio.Virtual.BLL.DMSe.DMSe.ObterConfiguracao(this.conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);

                #region Gerar XML Envio DMSe

                try
                {
                    // A failure here stops the send with a Recusado result before any signing or
                    // network call is made.
                    _mXmlEnvio = new DrateVio.Virtual.BLL.DMSe.Tecnosistemas100(this.conexao).GerarXmlEnvioLote(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                }
                catch (System.Exception ex)
                {
                    // Nulls become empty strings so the formatted log text below never holds a
                    // null.
                    string _mMessage = ex.Message == null ? "" : ex.Message.ToString();
                    string _mInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string _mStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    // Only the exception message goes back to the caller; inner exception and
                    // stack trace go to the log alone. For a message "X" with no inner exception,
                    // the caller sees "X" and the log reads "Message: X," then " InnerException:
                    // ," then the stack trace on its own line.
                    string lErro = string.Format("{0}", _mMessage);
                    string lErroLog = string.Format("Message: {0}," + Environment.NewLine
                                                        + " InnerException: {1}," + Environment.NewLine
                                                        + " StackTrace: {2}",
                                                        _mMessage,
                                                        _mInnerException,
                                                        _mStackTrace);

                    DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(lErroLog, OpenAccess.TipoMensagemLog.Erro);

                    retorno.SituacaoLoteDmse = Types.DMSe.Enums.SituacaoLoteDmse.Recusado;
                    retorno.Mensagem = lErro;
                    return retorno;
                }

                #endregion

                #region Assinatura XML

                try
                {
                    // Signs the generated document on the "Lote" element; a signing failure is
                    // reported the same way as a generation failure and nothing is transmitted.
                    _mXmlEnvio = AssinarXML(_mXmlEnvio, "Lote");
                }
                catch (System.Exception ex)
                {
                    string _mMessage = ex.Message == null ? "" : ex.Message.ToString();
                    string _mInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string _mStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    string lErro = string.Format("{0}", _mMessage);
                    string lErroLog = string.Format("Message: {0}," + Environment.NewLine
                                                            + " InnerException: {1}," + Environment.NewLine
                                                            + " StackTrace: {2}",
                                                            _mMessage,
                                                            _mInnerException,
                                                            _mStackTrace);

                    DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(lErroLog, OpenAccess.TipoMensagemLog.Erro);

                    retorno.SituacaoLoteDmse = Types.DMSe.Enums.SituacaoLoteDmse.Recusado;
                    retorno.Mensagem = lErro;
                    return retorno;
                }

                #endregion

                // The signed document is serialized once so the same string is both transmitted
                // and stored.
                string _lXmlEnvio = _mXmlEnvio.OuterXml;
                string _lXmlRetorno = TransmitirEnvioDMSe(_lXmlEnvio);

                // Stores the sent and received XML before the reply is checked, so the exchange is
                // kept even when the reply is a rejection or empty.
                GravaXMLEnvioRetorno(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, _lXmlEnvio, _lXmlRetorno, Types.DMSe.Enums.Operacao.EnvioLoteRPS);

                // The reply decides the final situation of the batch; only a reply whose code does
                // not start with "E" marks the batch as processed in the database.
                retorno = ProcessarRetornoDMSe(_lXmlRetorno, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            }
            catch (Exception ex)
            {
                // Catches anything not handled above, such as configuration loading, transmission
                // or reply processing, and reports it as Recusado with the exception message.
                retorno.SituacaoLoteDmse = Types.DMSe.Enums.SituacaoLoteDmse.Recusado;
                retorno.Mensagem = ex.Message;

                // Message and stack trace are written as two separate log entries through the
                // connection.
                this.conexao.WriteLineLog(ex.Message, OpenAccess.TipoMensagemLog.Erro);
                this.conexao.WriteLineLog(ex.StackTrace, OpenAccess.TipoMensagemLog.Erro);
            }

            return retorno;
        }

        #endregion EnviarDMSe

        #region Métodos Privados

        /// <summary>
        /// Envia o lote de notas tomadas ao webservice
        /// </summary>
        /// <param name="pXml">XML a ser enviado</param>
        /// <returns>XML de retorno do webservice</returns>
        private string TransmitirEnvioDMSe(string pXml)
        {
            // The proxy is disposed when the call returns or throws.
            using (DrateVio.Virtual.Services.WS.TecnoSistemas.EnvioLoteNotasTomadas.EnvioLoteNotasTomadas _mNotasTomadas = new WS.TecnoSistemas.EnvioLoteNotasTomadas.EnvioLoteNotasTomadas())
            {
                // Attaches the certificate chosen by the configured serial to the request as a
                // client certificate.
                _mNotasTomadas.ClientCertificates.Add(DrateVio.Virtual.Util.CertificadoDigital.GetCertificado(configuracao.SerialCertificadoDigital));

                // ServicePointManager is process-wide, so this sets TLS 1.2 for every later
                // connection in the process, not just this call.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // The endpoint comes from the configuration, so the proxy's built-in address is
                // overridden for each send.
                _mNotasTomadas.Url = configuracao.UrlWebService;

                // Returns the raw reply text, which ProcessarRetornoDMSe parses with regular
                // expressions rather than as XML.
                return _mNotasTomadas.mEnvioLoteNotasTomadas(pXml, "");
            }
        }

        /// <summary>
        /// Grava o XML de envio e retorno da Nota Controle para sua nota de Dmse correspondente
        /// </summary>
        /// <param name="pGrupo">Grupo da nota</param>
        /// <param name="pEmpresa">Empresa da nota</param>
        /// <param name="pUf">Uf da nota</param>
        /// <param name="pTipoDocumento">Tipo do documento da nota</param>
        /// <param name="pNumeroLote">Número do lote da nota</param>
        /// <param name="pXmlEnvio">Xml de envio da nota</param>
        /// <param name="pXmlRetorno">Xml de retorno da nota</param>
        /// <param name="pOperacao">Operação que será efetuada</param>
        private void GravaXMLEnvioRetorno(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote, string pXmlEnvio, string pXmlRetorno, Types.DMSe.Enums.Operacao pOperacao)
        {
            // Any failure while locating the declaration or storing the XML is logged and
            // swallowed, so the send result is never changed by it.
            try
            {
                using (DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento _mDocEletronicoDocBLL = new BLL.DocumentoEletronicoLote_Documento(this.conexao))
                {
                    // Finds the batch's document entry, whose branch and sequence number lead to
                    // the DMS declaration.
                    DrateVio.Virtual.Types.DocumentoEletronicoLote_Documento _mDocEletronicoDoc = _mDocEletronicoDocBLL.Select(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote, 1);
                    using (DrateVio.Virtual.BLL.DmsDeclaracao _mDmsDeclaraoBLL = new BLL.DmsDeclaracao(this.conexao))
                    {
                        // If the document entry has no branch or sequence number, .Value throws
                        // and the catch below only logs it.
                        DrateVio.Virtual.Types.IxlaNor.DmsDeclaracao _mDmsDeclaracao = _mDmsDeclaraoBLL.Select(_mDocEletronicoDoc.Grupo, _mDocEletronicoDoc.Empresa, _mDocEletronicoDoc.FilialDocumento.Value, (long)_mDocEletronicoDoc.NumeroSequenciaDocumento.Value);

                        // Both XML strings are saved on the declaration together with the
                        // operation, here always EnvioLoteRPS from EnviarDMSe.
                        DrateVio.Virtual.BLL.DMSe.DMSe.GravaXmlDeclaracao(_mDmsDeclaracao.Grupo, _mDmsDeclaracao.Empresa, _mDmsDeclaracao.Filial, _mDmsDeclaracao.Sequencia,
                                                                        pXmlEnvio, pXmlRetorno, pOperacao, null);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Unlike the handlers in EnviarDMSe, only the full detail string is built here, as
                // there is no caller-facing message.
                string _mMessage = ex.Message == null ? "" : ex.Message.ToString();
                string _mInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string _mStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string lErro = string.Format("Message: {0}," + Environment.NewLine
                                    + " InnerException: {1}," + Environment.NewLine
                                    + " StackTrace: {2}",
                                    _mMessage,
                                    _mInnerException,
                                    _mStackTrace);

                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(lErro, OpenAccess.TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Assina um texto XML
        /// </summary>
        /// <param name="pXmlAssinar">Texto XML a ser assinado</param>
        /// <param name="pTagAssinar">Tag a ser assinada</param>
        /// <returns>Texto XML já assinado</returns>
        private XmlDocument AssinarXML(System.Xml.XmlDocument pXmlAssinar, string pTagAssinar)
        {
            // The signing helper is disposed once the signed document is returned.
            using (DrateVio.Virtual.Util.AssinaturaDigital assinaturaDigital = new DrateVio.Virtual.Util.AssinaturaDigital())
            {
                // Loads the certificate again from the configured serial; the same serial is used
                // for the transport certificate.
                var mCertificado = DrateVio.Virtual.Util.CertificadoDigital.GetCertificado(this.configuracao.SerialCertificadoDigital);

                // Writes the certificate, the tag name and the whole XML to be signed as an
                // information entry before signing.
                conexao.WriteLineLog("Chama metodo assinaturaDigital." + "\n" + mCertificado + "\nURI:" + pTagAssinar + "\nXML:\n" + pXmlAssinar.InnerXml, OpenAccess.TipoMensagemLog.Informacao);
                // Signs the element named by pTagAssinar, referenced through its "Id" attribute,
                // with SHA-1, and returns the signed document.
                return assinaturaDigital.AssinaDocumento(mCertificado, pTagAssinar, pXmlAssinar, DrateVio.Virtual.Util.TipoAssinatura.EntreColetchetesSemElemento, false, "Id", DrateVio.Virtual.Util.TipoAlgoritmoAssinatura.Sha1, false);
            }
        }

        /// <summary>
        /// Processa o retorno do envio do lote de DMSe
        /// </summary>
        /// <param name="pXml">Xml do retorno do WS</param>
        /// <param name="pGrupo">Grupo do lote</param>
        /// <param name="pEmpresa">Empresa do lote</param>
        /// <param name="pUf">Uf da empresa</param>
        /// <param name="pTipodocumento">Tipo de documento do lote</param>
        /// <param name="pNumerolote">Número do lote</param>
        /// <returns>Retorno do processamento do lote</returns>
        private RetornoWSDMSe ProcessarRetornoDMSe(string pXml, int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote)
        {
            // A new object is built here, so the batch key given to the constructor in EnviarDMSe
            // is not carried into this result.
            RetornoWSDMSe retorno = new RetornoWSDMSe();

            // An empty or whitespace reply is treated as a failed call and nothing is written to
            // the batch situation.
            if (string.IsNullOrWhiteSpace(pXml))
            {
                retorno.SituacaoLoteDmse = Types.DMSe.Enums.SituacaoLoteDmse.Recusado;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: Não foi possível obter o retorno."; ;
                return retorno;
            }

            // The capture is greedy and "." does not cross line breaks, so it takes the text from
            // the first <Codigo> to the last </Codigo> on that line; with no match, group 1 is an
            // empty string.
            System.Text.RegularExpressions.Regex _mRegexCodigo = new System.Text.RegularExpressions.Regex(@"<Codigo>(.*)</Codigo>");
            System.Text.RegularExpressions.Match _mMatchCodigo = _mRegexCodigo.Match(pXml);
            string _mCodigoMensagem = _mMatchCodigo.Groups[1].ToString();

            // Same pattern for the message text; an empty string results when the tag is absent.
            System.Text.RegularExpressions.Regex _mRegexMensagem = new System.Text.RegularExpressions.Regex(@"<Mensagem>(.*)</Mensagem>");
            System.Text.RegularExpressions.Match _mMatchMensagem = _mRegexMensagem.Match(pXml);
            string _mMensagem = _mMatchMensagem.Groups[1].ToString();

            // Guards the Substring below, which needs at least one character.
            if (string.IsNullOrWhiteSpace(_mCodigoMensagem))
            {
                retorno.SituacaoLoteDmse = Types.DMSe.Enums.SituacaoLoteDmse.Recusado;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: Não foi possível obter valor do código da mensagem de retorno.";
                return retorno;
            }

            // Only the first character of the code decides the result, ignoring case: "E123" or
            // "e123" gives Recusado with the service's message, while "L000" gives Processado.
            if (_mCodigoMensagem.Substring(0, 1).ToUpper() == "E")
            {
                retorno.SituacaoLoteDmse = Types.DMSe.Enums.SituacaoLoteDmse.Recusado;
                retorno.Mensagem = _mMensagem;
            }
            else
            {
                // Records the batch as Processado in the database before the result object is
                // filled in.
                DrateVio.Virtual.BLL.DMSe.DMSe.ProcessaSituacaoDmse(this.conexao, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote, Types.DMSe.Enums.SituacaoLoteDmse.Processado, 0, "");

                retorno.SituacaoLoteDmse = Types.DMSe.Enums.SituacaoLoteDmse.Processado;
                retorno.Mensagem = "Lote enviado com sucesso";
            }

            return retorno;
        }

        #endregion Métodos Privados
    }
}
