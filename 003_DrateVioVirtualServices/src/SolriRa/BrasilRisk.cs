/*
 * Integrates trips with the BrasilRisk risk-management web services. It makes sure the driver and
 * each vehicle are registered, requests monitoring for a trip, cancels monitoring, and records
 * what was sent and received. EnviarViagem is the main path: it loads the trip record and
 * configuration through the shared connection, runs consult-then-register for the driver, the
 * tractor and up to three trailers, then builds and transmits the monitoring request, saves the
 * XML, and turns the reply into a RetornoWSDrateVio while writing the outcome back to the
 * database. Each step follows the same order: build, transmit, persist XML, process the reply.
 * Exceptions are logged and turned into a Falha result rather than thrown.
 */
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Services.WS.SolriRa.BrasilRisk;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Shared;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using Enums = DrateVio.Virtual.Types.SolriRa.Enums;
using AnalisePerfil = DrateVio.Virtual.Services.WS.SolriRa.BrasilRisk.AnalisePerfil;
using RetornoCadastro = DrateVio.Virtual.Services.WS.SolriRa.BrasilRisk.AnalisePerfil.RetornoCadastro;
using RetornoConsulta = DrateVio.Virtual.Services.WS.SolriRa.BrasilRisk.AnalisePerfil.RetornoConsulta;

namespace DrateVio.Virtual.Services.SolriRa
{
    /// <summary>
    /// Holds no state between calls other than the connection, so one instance can run several
    /// operations in a row. Driver and vehicle operations use the profile-analysis proxy at
    /// LoginWS.URLComplementar. Trip submission and cancellation use the monitoring proxy at
    /// LoginWS.URL.
    /// </summary>
    public class BrasilRisk
    {
        /// <summary>
        /// Set only by the constructor. It is handed to the XML builders and to the business-layer
        /// classes, so every database read or write made by this instance goes through this one
        /// connection.
        /// </summary>
        PelvivioConnection conexao;

        #region Métodos de controle

        /// <summary>
        /// Consultar, se não encontrado Cadastrar Motorista
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pIdGerenciadoraRisco"></param>
        /// <param name="pSequenciaGerenciamentoRisco"></param>
        /// <param name="pMotorista"></param>
        /// <param name="pCodigoUsuario"></param>
        /// <returns></returns>
        public RetornoWSMotorista ConsultarCadastrarMotorista(Configuracao pConfiguracao,
            int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco,
            string pMotorista, int pCodigoUsuario)
        {
            // Used only when the consult succeeds. The registration path returns the result object
            // built by CadastrarMotorista instead.
            var oRetorno = new RetornoWSMotorista();
            var bEnviar = false;

            // Any Falha from the consult triggers registration. That covers both a consult reply
            // with Status false and a consult call that threw, because ConsultarMotorista also
            // turns exceptions into Falha. The consult's own message is not carried into the
            // returned result.
            if (ConsultarMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco,
                pSequenciaGerenciamentoRisco, pMotorista, pCodigoUsuario).SituacaoEnvio == Enums.SituacaoEnvio.Falha)
            {
                bEnviar = true;
            }

            if (bEnviar)
                return CadastrarMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco,
                    pSequenciaGerenciamentoRisco, pMotorista, pCodigoUsuario);

            // A driver already on file counts as a successful send, so EnviarViagem adds no
            // rejection note for it.
            oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
            oRetorno.Mensagem = "Arquivo enviado com sucesso!";
            return oRetorno;
        }

        /// <summary>
        /// Cadastrar motorista e Gravar os XMLs
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pIdGerenciadoraRisco"></param>
        /// <param name="pSequenciaGerenciamentoRisco"></param>
        /// <param name="pMotorista"></param>
        /// <param name="pCodigoUsuario"></param>
        /// <returns></returns>
        public RetornoWSMotorista CadastrarMotorista(Configuracao pConfiguracao,
            int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco,
            string pMotorista, int pCodigoUsuario)
        {
            // Builds the request, transmits it, then processes the reply, each stage with its own
            // try. The XML is persisted between transmit and processing, so a record exists even
            // if processing fails.
            var oRetorno = new RetornoWSMotorista();
            RetornoCadastro oRetornoWS = null;
            AnalisePerfil.Motorista oCadastroMotorista = null;

            #region Gerar Cadastro Motorista

            try
            {
                // Cria o objeto XML
                var objeto = new BrasilRiskXml.CadastrarMotorista(this.conexao);
                // Builds the service's Motorista object from the database for this group, company
                // and risk manager. pMotorista is the lookup key; EnviarViagem passes the driver's
                // CPF. If this step throws, nothing has been sent, so the method returns Falha
                // without persisting any XML.
                oCadastroMotorista = objeto.GerarCadastrarMotorista(pConfiguracao, pGrupo, pEmpresa,
                    pIdGerenciadoraRisco, pMotorista);
            }
            catch (Exception e)
            {
                // Resposta para rastreabilidade
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();
                // Only the exception message goes back to the caller. The longer text, with the
                // inner exception and stack trace, goes only to the error log. Every catch in this
                // class uses the same split, with empty strings standing in for null parts.
                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cResult;
                return oRetorno;
            }

            #endregion

            #region Transmitir Cadastro Motorista

            try
            {
                // A SOAP fault, timeout or transport error here is treated as a failed send and
                // reported through the catch below.
                oRetornoWS = TransmitirCadastroMotorista(pConfiguracao, oCadastroMotorista);
            }
            catch (Exception e)
            {
                // Persists the generated request with a null reply before reporting the failure,
                // so the attempt is still on record. GravarXMLMotorista logs and swallows its own
                // errors, so a persistence problem cannot replace the transmit exception.
                GravarXMLMotorista(pConfiguracao, pGrupo, pEmpresa,
                    pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista,
                    oCadastroMotorista, null, pCodigoUsuario);

                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();
                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cResult;
                return oRetorno;
            }

            #endregion

            #region Gravar o XML

            // Runs for every reply that came back, rejections included, so the stored XML matches
            // what the service actually answered.
            GravarXMLMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco,
                pSequenciaGerenciamentoRisco, pMotorista, oCadastroMotorista, oRetornoWS, pCodigoUsuario);

            #endregion

            #region Processar retorno

            try
            {
                // If the service returned a null object, reading Status throws a
                // NullReferenceException inside this call. The catch below turns that into Falha
                // with the exception message.
                return ProcessarRetornoCadastrarMotorista(oRetornoWS);
            }
            catch (Exception e)
            {
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cResult;
                return oRetorno;
            }
            #endregion
        }

        /// <summary>
        /// Consultar Motorista e grava XMLs
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pIdGerenciadoraRisco"></param>
        /// <param name="pSequenciaGerenciamentoRisco"></param>
        /// <param name="pMotorista"></param>
        /// <param name="pCodigoUsuario"></param>
        /// <returns></returns>
        public RetornoWSMotorista ConsultarMotorista(Configuracao pConfiguracao,
            int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco,
            string pMotorista, int pCodigoUsuario)
        {
            // Unlike registration, the consult sends only the key string. There is no request
            // object to build, and nothing to persist if the call throws.
            var oRetorno = new RetornoWSMotorista();
            RetornoConsulta oRetornoWS = null;

            #region Consultar Motorista

            try
            {
                // Exceptions from the proxy are caught and returned as Falha.
                // ConsultarCadastrarMotorista then goes on to register the driver.
                oRetornoWS = TransmitirConsultaMotorista(pConfiguracao, pMotorista);
            }
            catch (Exception e)
            {
                // Resposta para rastreabilidade
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();
                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cResult;
                return oRetorno;
            }

            #endregion

            #region Gravar o XML

            // Consult XML is persisted only when a trip sequence is known. With sequence 0 nothing
            // is recorded for the consult, while CadastrarMotorista falls back to the return table
            // in that case.
            if (pSequenciaGerenciamentoRisco != 0)
            {
                GravarXMLConsultaMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco,
                pSequenciaGerenciamentoRisco, pMotorista, oRetornoWS, pCodigoUsuario);
            }


            #endregion

            #region Processar retorno

            try
            {
                // Maps the boolean reply to Sucesso or Falha. ConsultarCadastrarMotorista relies
                // on Falha from here meaning the driver should be registered.
                return ProcessarRetornoConsultarMotorista(oRetornoWS);
            }
            catch (Exception e)
            {
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cResult;
                return oRetorno;
            }
            #endregion
        }

        #endregion

        #region Consultar Motorista

        /// <summary>
        /// Transmite consulta de cadastro de motorista para o webservice brasilrisk
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pMotorista"></param>
        /// <returns></returns>
        public RetornoConsulta TransmitirConsultaMotorista(Configuracao pConfiguracao, string pMotorista)
        {
            // A new proxy is created per call and disposed by the using block. The endpoint comes
            // from URLComplementar, and the user and password from LoginWS are sent in the
            // credentials header object.
            RetornoConsulta oRetorno = null;
            using (var sgr = new AnalisePerfil.Service())
            {
                sgr.Url = pConfiguracao.LoginWS.URLComplementar;
                var credenciais = new AnalisePerfil.Credenciais();
                credenciais.Usuario = pConfiguracao.LoginWS.Usuario;
                credenciais.Senha = pConfiguracao.LoginWS.Senha;
                sgr.CredenciaisValue = credenciais;

                // Passes the key unchanged. Faults are not caught here; they propagate to
                // ConsultarMotorista, which catches them.
                oRetorno = sgr.ConsultarMotorista(pMotorista);
            }

            return oRetorno;
        }
        #endregion

        #region Cadastrar Motorista
        /// <summary>
        /// Transmite cadastro de motorista para o webservice brasilrisk
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pCadastroMotorista"></param>
        /// <returns></returns>
        public RetornoCadastro TransmitirCadastroMotorista(Configuracao pConfiguracao, AnalisePerfil.Motorista pCadastroMotorista)
        {
            // Same proxy setup as TransmitirConsultaMotorista, with the same endpoint and
            // credentials. Here the whole Motorista object built by the XML builder is sent.
            RetornoCadastro oRetorno = null;
            using (var oWS = new AnalisePerfil.Service())
            {
                oWS.Url = pConfiguracao.LoginWS.URLComplementar;
                var credenciais = new AnalisePerfil.Credenciais();
                credenciais.Usuario = pConfiguracao.LoginWS.Usuario;
                credenciais.Senha = pConfiguracao.LoginWS.Senha;
                oWS.CredenciaisValue = credenciais;

                // Faults propagate to CadastrarMotorista, which persists the request and returns
                // Falha.
                oRetorno = oWS.CadastrarMotorista(pCadastroMotorista);
            }

            return oRetorno;
        }
        #endregion


        #region ProcessarRetornoCadastrarMotorista

        /// <summary>
        /// Processa o retorno da Cadastro Motorista no WebService, retornando
        /// informações para EDI.
        /// </summary>
        /// <param name="pRetornoWS"></param>
        /// <returns></returns>
        private RetornoWSMotorista ProcessarRetornoCadastrarMotorista(RetornoCadastro pRetornoWS)
        {
            RetornoWSMotorista oRetorno = new RetornoWSMotorista();
            // Processing always sets EfetuarPesquisa to false on driver results, whatever the
            // service answered.
            oRetorno.EfetuarPesquisa = false;
            // Only ErroValidacao counts as rejection; every other StatusPesquisa value is reported
            // as Sucesso. Example: a non-ErroValidacao reply with Mensagem "ok" yields "Arquivo
            // enviado com sucesso! ok", and with an empty Mensagem just the fixed text.
            if (pRetornoWS.Status != AnalisePerfil.StatusPesquisa.ErroValidacao)
            {
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                if (!string.IsNullOrEmpty(pRetornoWS.Mensagem))
                {
                    oRetorno.Mensagem = "Arquivo enviado com sucesso! " + pRetornoWS.Mensagem;
                }
                else {
                    oRetorno.Mensagem = "Arquivo enviado com sucesso!";
                }
            }
            else {
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                // The service message is appended even when it is null or empty. In that case the
                // text ends with the colon and a space.
                oRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + pRetornoWS.Mensagem;
            }
            return oRetorno;
        }
        #endregion

        #region ProcessarRetornoConsultarMotorista

        /// <summary>
        /// Processa o retorno da Consulta Motorista no WebService, retornando
        /// informações para EDI.
        /// </summary>
        /// <param name="pRetornoWS"></param>
        /// <returns></returns>
        private RetornoWSMotorista ProcessarRetornoConsultarMotorista(RetornoConsulta pRetornoWS)
        {
            RetornoWSMotorista oRetorno = new RetornoWSMotorista();
            oRetorno.EfetuarPesquisa = false;
            // Status is a plain boolean on the consult reply: true maps to Sucesso and false to
            // Falha. The service's Mensagem is passed through unchanged in both cases, including
            // null.
            if (pRetornoWS.Status)
            {
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
            }
            else
            {
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
            }
            oRetorno.Mensagem = pRetornoWS.Mensagem;

            return oRetorno;
        }

        #endregion

        #region GravarXMLMotorista

        /// <summary>
        /// Grava o XML de Envio e Retorno de Motorista na BD e Local
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pIdGerenciadoraRisco"></param>
        /// <param name="pSequenciaGerenciamentoRisco"></param>
        /// <param name="pComplemento"></param>
        /// <param name="pCadastroMotorista"></param>
        /// <param name="pRetornoWS"></param>
        /// <param name="pCodigoUsuario"></param>
        private void GravarXMLMotorista(Configuracao pConfiguracao,
            int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento,
            AnalisePerfil.Motorista pCadastroMotorista, RetornoCadastro pRetornoWS, int pCodigoUsuario)
        {
            // The whole body is wrapped so that persistence errors are only logged. Callers get
            // the same result whether or not saving worked.
            try
            {
                XmlDocument oXmlEnvio = null;
                XmlDocument oXmlRetorno = null;
                string sXmlEnvioDetalhado = null;

                // A failed serialization is swallowed and leaves the document null. SaveXmlBD and
                // SaveXmlBDGRRETWS then store a null column for it rather than failing.
                if (pCadastroMotorista != null)
                {
                    // Serializar cadastro motorista
                    try
                    {
                        oXmlEnvio = Serializacao.Serialize(pCadastroMotorista);
                    }
                    catch
                    {
                    }
                }

                if (pRetornoWS != null)
                {
                    // Serializar retorno
                    try
                    {
                        oXmlRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch
                    {
                    }

                    // Concatenar uma mensagem com detalhes do retorno
                        try
                        {
                            // sXmlEnvioDetalhado starts as null, and appending a string to null in
                            // C# yields just that string. So this holds one summary, for example
                            // "ReturnID: ErroValidacao, ReturnDescription: texto".
                            sXmlEnvioDetalhado += string.Format("ReturnID: {0}, ReturnDescription: {1}",
                                pRetornoWS.Status.ToString(),
                                pRetornoWS.Mensagem);
                        }
                        catch
                        {

                        }

                }

                string cComplementoNome = "";
                // A nonzero sequence ties the record to a trip. The file name is the sequence plus
                // the key, and the row goes through SaveXmlBD, which updates an existing row with
                // the same sequence, operation and key. Example: sequence 1234 and key "X" give
                // "1234_X".
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    cComplementoNome = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Enums.Operacao.CadastrarMotorista,
                        pComplemento, oXmlEnvio, oXmlRetorno, sXmlEnvioDetalhado);
                }
                else {
                    // Without a sequence there is no trip row to attach to. The name joins group,
                    // company, risk-manager id, key and the current time of day, and a new row
                    // goes into the return table. Example: 1, 2, 3, key "X" at 14:05:09 give
                    // "1_2_3_X_140509".
                    cComplementoNome = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString()
                        + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Enums.Operacao.CadastrarMotorista,
                        pComplemento, oXmlEnvio, oXmlRetorno, sXmlEnvioDetalhado, pCodigoUsuario);
                }

                // Gravar XML em disco
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Comum);
                // Passes null as the reply, which SaveXml's parameter note reserves for writing
                // the request. The reply is kept only in the database row.
                SaveXml("CadastrarMotorista", cComplementoNome, oXmlEnvio, null);
            }
            catch (Exception e)
            {
                // Resposta para rastreabilidade
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
            }
        }

        #endregion

        #region GravarXMLConsultaMotorista

        /// <summary>
        /// Grava o XML de Envio e Retorno de Consulta Motorista na BD e Local
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pIdGerenciadoraRisco"></param>
        /// <param name="pSequenciaGerenciamentoRisco"></param>
        /// <param name="pComplemento"></param>
        /// <param name="pRetornoWS"></param>
        /// <param name="pCodigoUsuario"></param>
        private void GravarXMLConsultaMotorista(Configuracao pConfiguracao,
            int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento,
            RetornoConsulta pRetornoWS, int pCodigoUsuario)
        {
            // A driver consult has no request object, so oXmlEnvio stays null throughout. Only the
            // reply and its summary line can be stored.
            try
            {
                XmlDocument oXmlEnvio = null;
                XmlDocument oXmlRetorno = null;
                string sXmlEnvioDetalhado = null;

                if (pRetornoWS != null)
                {
                    // Serializar retorno
                    try
                    {
                        // As elsewhere, a serialization failure is swallowed and leaves
                        // oXmlRetorno null.
                        oXmlRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch
                    {
                    }

                    // Concatenar uma mensagem com detalhes do retorno

                        try
                        {
                            sXmlEnvioDetalhado += string.Format("ReturnID: {0}, ReturnDescription: {1}",
                                pRetornoWS.Status.ToString(),
                                pRetornoWS.Mensagem);
                        }
                        catch
                        {

                        }

                }

                string cComplementoNome = "";
                // Same naming and table choice as GravarXMLMotorista. ConsultarMotorista, the only
                // caller in this class, calls this only with a nonzero sequence, so this branch is
                // the one that runs.
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    cComplementoNome = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    // The row is keyed by the CadastrarMotorista operation code and the driver
                    // key, which is the same key GravarXMLMotorista uses. For one sequence, the
                    // consult and a following registration therefore write the same row, and the
                    // later call overwrites the earlier.
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Enums.Operacao.CadastrarMotorista,
                        pComplemento, oXmlEnvio, oXmlRetorno, sXmlEnvioDetalhado);
                }
                else
                {
                    cComplementoNome = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString()
                        + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Enums.Operacao.CadastrarMotorista,
                        pComplemento, oXmlEnvio, oXmlRetorno, sXmlEnvioDetalhado, pCodigoUsuario);
                }

                // Gravar XML em disco
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Comum);
                // The file goes under the ConsultarStatusMotorista service folder, named as built
                // above.
                SaveXml("ConsultarStatusMotorista", cComplementoNome, oXmlEnvio, null);
            }
            catch (Exception e)
            {
                // Resposta para rastreabilidade
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
            }
        }

        #endregion

        #region Métodos de controle

        /// <summary>
        /// Consultar, se não encontrado Cadastrar Veículo
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pIdGerenciadoraRisco"></param>
        /// <param name="pSequenciaGerenciamentoRisco"></param>
        /// <param name="pVeiculo"></param>
        /// <param name="pCodigoUsuario"></param>
        /// <returns></returns>
        public RetornoWSVeiculo ConsultarCadastrarVeiculo(Configuracao pConfiguracao,
            int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco,
            string pVeiculo, int pCodigoUsuario)
        {
            // Mirror of ConsultarCadastrarMotorista for one vehicle key. EnviarViagem calls it
            // once for the tractor and once for each non-empty trailer field.
            var oRetorno = new RetornoWSVeiculo();
            var bEnviar = false;

            // Falha from the consult, whether a reply with Status false or a caught exception,
            // triggers registration of the vehicle.
            if (ConsultarVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco,
                pSequenciaGerenciamentoRisco, pVeiculo, pCodigoUsuario).SituacaoEnvio == Enums.SituacaoEnvio.Falha)
            {
                bEnviar = true;
            }

            if (bEnviar)
                return CadastrarVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco,
                    pSequenciaGerenciamentoRisco, pVeiculo, pCodigoUsuario);

            // A vehicle already on file is reported as a successful send with a fixed text; the
            // consult message is dropped.
            oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
            oRetorno.Mensagem = "Arquivo enviado com sucesso!";
            return oRetorno;
        }

        /// <summary>
        /// Cadastrar Veículo e Gravar os XMLs
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pIdGerenciadoraRisco"></param>
        /// <param name="pSequenciaGerenciamentoRisco"></param>
        /// <param name="pVeiculo"></param>
        /// <param name="pCodigoUsuario"></param>
        /// <returns></returns>
        public RetornoWSVeiculo CadastrarVeiculo(Configuracao pConfiguracao,
            int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco,
            string pVeiculo, int pCodigoUsuario)
        {
            // Same build, transmit, persist, process sequence as CadastrarMotorista, using the
            // Veiculo request type.
            var oRetorno = new RetornoWSVeiculo();
            RetornoCadastro oRetornoWS = null;
            AnalisePerfil.Veiculo oCadastroVeiculo = null;

            #region Gerar Cadastro Veículo

            try
            {
                // Cria o objeto XML
                var objeto = new BrasilRiskXml.CadastrarVeiculo(this.conexao);
                // Builds the Veiculo object from the database for pVeiculo, the tractor or trailer
                // key from the trip record. A failure here returns Falha before anything is sent
                // or stored.
                oCadastroVeiculo = objeto.GerarCadastrarVeiculo(pConfiguracao, pGrupo, pEmpresa,
                    pIdGerenciadoraRisco, pVeiculo);
            }
            catch (Exception e)
            {
                // Resposta para rastreabilidade
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();
                // Only the message reaches the caller; the inner exception and stack trace go to
                // the error log.
                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cResult;
                return oRetorno;
            }

            #endregion

            #region Transmitir Cadastro Veículo

            try
            {
                // Network and SOAP faults from the proxy are reported through the catch below.
                oRetornoWS = TransmitirCadastroVeiculo(pConfiguracao, oCadastroVeiculo);
            }
            catch (Exception e)
            {
                // As with drivers, the built request is persisted with a null reply before the
                // transmit failure is returned.
                GravarXMLVeiculo(pConfiguracao, pGrupo, pEmpresa,
                    pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo,
                    oCadastroVeiculo, null, pCodigoUsuario);

                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();
                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cResult;
                return oRetorno;
            }

            #endregion

            #region Gravar o XML

            // Persisted before processing, with both request and reply, so a rejected or malformed
            // reply is still on record.
            GravarXMLVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco,
                pSequenciaGerenciamentoRisco, pVeiculo, oCadastroVeiculo, oRetornoWS, pCodigoUsuario);

            #endregion

            #region Processar retorno

            try
            {
                // A null reply makes processing throw, which is caught and reported as Falha.
                return ProcessarRetornoCadastrarVeiculo(oRetornoWS);
            }
            catch (Exception e)
            {
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cResult;
                return oRetorno;
            }
            #endregion
        }

        /// <summary>
        /// Consultar Veículo e grava XMLs
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pIdGerenciadoraRisco"></param>
        /// <param name="pSequenciaGerenciamentoRisco"></param>
        /// <param name="pVeiculo"></param>
        /// <param name="pCodigoUsuario"></param>
        /// <returns></returns>
        public RetornoWSVeiculo ConsultarVeiculo(Configuracao pConfiguracao,
            int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco,
            string pVeiculo, int pCodigoUsuario)
        {
            var oRetorno = new RetornoWSVeiculo();
            // The vehicle consult sends only the key string, so no request object exists to
            // persist.
            RetornoConsulta oRetornoWS = null;

            #region Consultar Veículo

            try
            {
                // Exceptions are returned as Falha, which makes ConsultarCadastrarVeiculo register
                // the vehicle.
                oRetornoWS = TransmitirConsultarVeiculo(pConfiguracao, pVeiculo);
            }
            catch (Exception e)
            {
                // Resposta para rastreabilidade
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();
                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cResult;
                return oRetorno;
            }

            #endregion

            #region Gravar o XML

            // Same rule as for drivers: with no sequence, the consult reply is not stored.
            if (pSequenciaGerenciamentoRisco != 0)
            {
                GravarXMLConsultaVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco,
                pSequenciaGerenciamentoRisco, pVeiculo, oRetornoWS, pCodigoUsuario);
            }


            #endregion

            #region Processar retorno

            try
            {
                // Boolean Status becomes Sucesso or Falha, and the caller uses Falha to decide on
                // registration.
                return ProcessarRetornoConsultarVeiculo(oRetornoWS);
            }
            catch (Exception e)
            {
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cResult;
                return oRetorno;
            }
            #endregion
        }

        #endregion

        #region Consultar Veículo

        /// <summary>
        /// Transmite consulta de cadastro de veículo para o webservice brasilrisk
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pVeiculo"></param>
        /// <returns></returns>
        public RetornoConsulta TransmitirConsultarVeiculo(Configuracao pConfiguracao, string pVeiculo)
        {
            // A fresh proxy per call on URLComplementar with LoginWS credentials, disposed when
            // the call returns or throws.
            RetornoConsulta oRetorno = null;
            using (var sgr = new AnalisePerfil.Service())
            {
                sgr.Url = pConfiguracao.LoginWS.URLComplementar;
                var credenciais = new AnalisePerfil.Credenciais();
                credenciais.Usuario = pConfiguracao.LoginWS.Usuario;
                credenciais.Senha = pConfiguracao.LoginWS.Senha;
                sgr.CredenciaisValue = credenciais;

                // Queries by the vehicle key alone; faults propagate to ConsultarVeiculo.
                oRetorno = sgr.ConsultarVeiculo(pVeiculo);
            }

            return oRetorno;
        }
        #endregion

        #region Cadastrar Veículo
        /// <summary>
        /// Transmite cadastro de veículo para o webservice brasilrisk
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pCadastroVeiculo"></param>
        /// <returns></returns>
        public RetornoCadastro TransmitirCadastroVeiculo(Configuracao pConfiguracao, AnalisePerfil.Veiculo pCadastroVeiculo)
        {
            // Same setup as the vehicle consult; here the full Veiculo object is sent for
            // registration.
            RetornoCadastro oRetorno = null;
            using (var oWS = new AnalisePerfil.Service())
            {
                oWS.Url = pConfiguracao.LoginWS.URLComplementar;
                var credenciais = new AnalisePerfil.Credenciais();
                credenciais.Usuario = pConfiguracao.LoginWS.Usuario;
                credenciais.Senha = pConfiguracao.LoginWS.Senha;
                oWS.CredenciaisValue = credenciais;

                // Faults propagate to CadastrarVeiculo, which persists the request before
                // returning Falha.
                oRetorno = oWS.CadastrarVeiculo(pCadastroVeiculo);
            }

            return oRetorno;
        }
        #endregion


        #region ProcessarRetornoCadastrarVeiculo

        /// <summary>
        /// Processa o retorno da Cadastro Veículo no WebService, retornando
        /// informações para EDI.
        /// </summary>
        /// <param name="pRetornoWS"></param>
        /// <returns></returns>
        private RetornoWSVeiculo ProcessarRetornoCadastrarVeiculo(RetornoCadastro pRetornoWS)
        {
            RetornoWSVeiculo oRetorno = new RetornoWSVeiculo();
            // EfetuarPesquisa is always set to false on vehicle results.
            oRetorno.EfetuarPesquisa = false;
            // As with drivers, only ErroValidacao is a rejection, and any other status is
            // accepted. A non-empty service message is appended after the success text with one
            // space.
            if (pRetornoWS.Status != AnalisePerfil.StatusPesquisa.ErroValidacao)
            {
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                if (!string.IsNullOrEmpty(pRetornoWS.Mensagem))
                {
                    oRetorno.Mensagem = "Arquivo enviado com sucesso! " + pRetornoWS.Mensagem;
                }
                else
                {
                    oRetorno.Mensagem = "Arquivo enviado com sucesso!";
                }
            }
            else
            {
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                // The service message is appended even if empty, so the text can end with ": ".
                oRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + pRetornoWS.Mensagem;
            }
            return oRetorno;
        }
        #endregion

        #region ProcessarRetornoConsultarVeiculo

        /// <summary>
        /// Processa o retorno da Consulta Veículo no WebService, retornando
        /// informações para EDI.
        /// </summary>
        /// <param name="pRetornoWS"></param>
        /// <returns></returns>
        private RetornoWSVeiculo ProcessarRetornoConsultarVeiculo(RetornoConsulta pRetornoWS)
        {
            RetornoWSVeiculo oRetorno = new RetornoWSVeiculo();
            oRetorno.EfetuarPesquisa = false;
            // True maps to Sucesso and false to Falha. Mensagem is copied as is for both outcomes.
            if (pRetornoWS.Status)
            {
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
            }
            else
            {
                oRetorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
            }
            oRetorno.Mensagem = pRetornoWS.Mensagem;

            return oRetorno;
        }

        #endregion

        #region GravarXMLVeiculo

        /// <summary>
        /// Grava o XML de Envio e Retorno de Veículo na BD e Local
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pIdGerenciadoraRisco"></param>
        /// <param name="pSequenciaGerenciamentoRisco"></param>
        /// <param name="pComplemento"></param>
        /// <param name="pCadastroVeiculo"></param>
        /// <param name="pRetornoWS"></param>
        /// <param name="pCodigoUsuario"></param>
        private void GravarXMLVeiculo(Configuracao pConfiguracao,
            int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento,
            AnalisePerfil.Veiculo pCadastroVeiculo, RetornoCadastro pRetornoWS, int pCodigoUsuario)
        {
            // Errors anywhere below are logged by the outer catch and not returned, so
            // CadastrarVeiculo's result does not depend on saving.
            try
            {

                XmlDocument oXmlEnvio = null;
                XmlDocument oXmlRetorno = null;
                string sXmlEnvioDetalhado = null;

                // Null when registration failed before the request was built. In that case only
                // the reply, if any, is stored.
                if (pCadastroVeiculo != null)
                {
                    // Serializar cadastro veículo
                    try
                    {
                        // A serialization failure is swallowed, leaving the document null for
                        // storage.
                        oXmlEnvio = Serializacao.Serialize(pCadastroVeiculo);
                    }
                    catch
                    {
                    }
                }

                if (pRetornoWS != null)
                {
                    // Serializar retorno
                    try
                    {
                        oXmlRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch
                    {
                    }
                    // Same summary format as the driver version, "ReturnID: <status>,
                    // ReturnDescription: <message>". Appending to the null start value yields just
                    // this text.
                    sXmlEnvioDetalhado += string.Format("ReturnID: {0}, ReturnDescription: {1}",
                                pRetornoWS.Status.ToString(),
                                pRetornoWS.Mensagem);
                }

                string cComplementoNome = "";
                // A nonzero sequence selects the per-trip row, updated in place for the same
                // sequence, operation and key. Otherwise a timestamped name and a new return-table
                // row are used.
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    cComplementoNome = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Enums.Operacao.CadastrarVeiculo,
                        pComplemento, oXmlEnvio, oXmlRetorno, sXmlEnvioDetalhado);
                }
                else
                {
                    cComplementoNome = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString()
                        + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Enums.Operacao.CadastrarVeiculo,
                        pComplemento, oXmlEnvio, oXmlRetorno, sXmlEnvioDetalhado, pCodigoUsuario);
                }

                // Gravar XML em disco
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Comum);
                // Only the request goes to disk under the CadastrarVeiculo folder; the reply stays
                // in the database row.
                SaveXml("CadastrarVeiculo", cComplementoNome, oXmlEnvio, null);
            }
            catch (Exception e)
            {
                // Resposta para rastreabilidade
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
            }
        }

        #endregion

        #region GravarXMLConsultaVeiculo

        /// <summary>
        /// Grava o XML de Envio e Retorno de Consulta Veículo na BD e Local
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pIdGerenciadoraRisco"></param>
        /// <param name="pSequenciaGerenciamentoRisco"></param>
        /// <param name="pComplemento"></param>
        /// <param name="pRetornoWS"></param>
        /// <param name="pCodigoUsuario"></param>
        private void GravarXMLConsultaVeiculo(Configuracao pConfiguracao,
            int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento,
            RetornoConsulta pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                // A vehicle consult has no request object, so oXmlEnvio is never set here.
                XmlDocument oXmlEnvio = null;
                XmlDocument oXmlRetorno = null;
                string sXmlEnvioDetalhado = null;

                if (pRetornoWS != null)
                {
                    // Serializar retorno
                    try
                    {
                        oXmlRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch
                    {
                    }
                    // Summary line in the same "ReturnID / ReturnDescription" format as the
                    // registration record.
                    sXmlEnvioDetalhado += string.Format("ReturnID: {0}, ReturnDescription: {1}",
                                pRetornoWS.Status.ToString(),
                                pRetornoWS.Mensagem);
                }

                string cComplementoNome = "";
                // ConsultarVeiculo calls this only with a nonzero sequence, so in this class the
                // SaveXmlBD branch is the one that runs.
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    cComplementoNome = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    // Keyed by the CadastrarVeiculo operation code and the vehicle key, the same
                    // key GravarXMLVeiculo uses. A consult and a later registration for the same
                    // sequence and vehicle therefore write one row, the later overwriting the
                    // earlier.
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Enums.Operacao.CadastrarVeiculo,
                        pComplemento, oXmlEnvio, oXmlRetorno, sXmlEnvioDetalhado);
                }
                else
                {
                    cComplementoNome = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString()
                        + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Enums.Operacao.CadastrarVeiculo,
                        pComplemento, oXmlEnvio, oXmlRetorno, sXmlEnvioDetalhado, pCodigoUsuario);
                }

                // Gravar XML em disco
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Comum);
                // The disk copy goes under the ConsultarStatusVeiculo service folder.
                SaveXml("ConsultarStatusVeiculo", cComplementoNome, oXmlEnvio, null);
            }
            catch (Exception e)
            {
                // Resposta para rastreabilidade
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
            }
        }

        #endregion

        #region CancelarViagem

        /// <summary>
        /// Cancela o monitoramento no WebService e retorna informações para EDI.
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pSequenciaGR"></param>
        /// <param name="pJustificativa"></param>
        /// <returns></returns>
        public RetornoWSDrateVio CancelarViagem(Configuracao pConfiguracao, long pSequenciaGR = 0, string pJustificativa = "")
        {
            // Follows the usual order: load the trip record, transmit, persist XML, process the
            // reply. Each stage returns Falha on an exception.
            RetornoMonitoramento retornoWS = null;
            var retornoServices = new RetornoWSDrateVio();
            DrateVio.Virtual.Types.SolriRa.GerenciamentoRiscoSelectRetorno gerenciamentoRiscoSelect = null;

            long iSequenciaGR = pSequenciaGR;

            #region GerenciamentoRisco_SELECT

            try
            {
                // Loads the trip record for the sequence. Its NumeroGerenciamentoRisco is what the
                // service receives as the monitoring id, and its Sequencia is where the cancelled
                // state is written.
                gerenciamentoRiscoSelect = new BLL.GerenciamentoRisco(this.conexao).SelectGerenciamentoRisco(iSequenciaGR);
            }
            catch (Exception e)
            {
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                retornoServices.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoServices.Mensagem = cResult;
                return retornoServices;
            }

            #endregion

            #region Transmitir Cancelar Viagem

            try
            {
                // Convert.ToInt32 throws for a value that does not fit or parse as a 32-bit
                // integer. Such errors, and a null record, are caught below and returned as Falha.
                retornoWS = TransmitirCancelarViagem(pConfiguracao, Convert.ToInt32(gerenciamentoRiscoSelect.NumeroGerenciamentoRisco), pJustificativa);
            }
            catch (Exception e)
            {
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();
                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                retornoServices.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoServices.Mensagem = cResult;
                return retornoServices;
            }

            #endregion

            #region Gravar o XML

            // Persisted before processing so the reply is kept even if processing throws. With
            // pSequenciaGR 0, SaveXmlBD stores nothing but a disk file named "0" is still written.
            GravarXMLCancelarViagem(pConfiguracao,
                pSequenciaGR, retornoWS);

            #endregion

            #region Processar retorno

            try
            {
                // Processing also writes the cancelled state to the database. A failure there is
                // reported as Falha even though the service already cancelled.
                return ProcessarRetornoCancelarViagem(retornoWS, gerenciamentoRiscoSelect, pJustificativa);
            }
            catch (Exception e)
            {
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                retornoServices.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoServices.Mensagem = cResult;
                return retornoServices;
            }
            #endregion
        }

        /// <summary>
        /// Transmite dados para cancelamento de viagem no webservice brasilrisk
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pMonitoramentoId"></param>
        /// <param name="pJustificativa"></param>
        /// <returns></returns>
        public RetornoMonitoramento TransmitirCancelarViagem(Configuracao pConfiguracao, int pMonitoramentoId, string pJustificativa = "")
        {
            RetornoMonitoramento oRetorno = null;
            // Uses the monitoring proxy and LoginWS.URL, not the profile-analysis endpoint used
            // for drivers and vehicles. The proxy is disposed after the single call.
            using (var sgr = new WS.SolriRa.BrasilRisk.Service())
            {
                sgr.Url = pConfiguracao.LoginWS.URL;
                var credenciais = new WS.SolriRa.BrasilRisk.Credenciais();
                credenciais.Usuario = pConfiguracao.LoginWS.Usuario;
                credenciais.Senha = pConfiguracao.LoginWS.Senha;
                sgr.CredenciaisValue = credenciais;

                // Faults propagate to CancelarViagem, which catches them before anything is
                // persisted.
                oRetorno = sgr.CancelarMonitoramento(pMonitoramentoId);
            }

            return oRetorno;
        }

        /// <summary>
        /// Processamento do retorno do web service de Cancelar Viagem.
        /// </summary>
        /// <param name="retornoWS"></param>
        /// <returns></returns>
        private RetornoWSDrateVio ProcessarRetornoCancelarViagem(WS.SolriRa.BrasilRisk.RetornoMonitoramento retornoWS,
            DrateVio.Virtual.Types.SolriRa.GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect,
            string pJustificativa = "")
        {
            var retornoServices = new RetornoWSDrateVio();

            // A false StatusServico is taken as success, the same convention
            // ProcessarRetornoEnviarViagem uses. True leads to the failure branch.
            if (!retornoWS.StatusServico)
            {
                retornoServices.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                if (!string.IsNullOrEmpty(retornoWS.Mensagem))
                {
                    // string.Concat adds no separator, so a Mensagem of "ok" gives "Viagem
                    // cancelada!ok".
                    retornoServices.Mensagem =
                        string.Concat("Viagem cancelada!", retornoWS.Mensagem);
                }
                else
                {
                    retornoServices.Mensagem = "Viagem cancelada!";
                }

                // Writes the Cancelado state and the justification to the trip record using the
                // shared connection. This happens only on success; on rejection no state is
                // written.
                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(this.conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0,
                    DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Cancelado, pJustificativa, "", "", false);
            }
            else
            {
                // On failure the service message is shown after a fixed prefix, or a fixed
                // sentence is used when the message is empty.
                var xml = retornoWS.Mensagem;
                retornoServices.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                if (!string.IsNullOrEmpty(xml))
                {
                    retornoServices.Mensagem =
                    string.Concat("Não foi possível cancelar a viagem: ", xml);
                }
                else
                {
                    retornoServices.Mensagem = "Não foi possível cancelar a viagem!";
                }
            }
            return retornoServices;
        }

        /// <summary>
        /// Grava o XML de Envio e Retorno de Cancelamento de Monitoramento na BD e Local
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pSequenciaGerenciamentoRisco"></param>
        /// <param name="pRetornoWS"></param>
        private void GravarXMLCancelarViagem(Configuracao pConfiguracao,
            long pSequenciaGerenciamentoRisco,
            WS.SolriRa.BrasilRisk.RetornoMonitoramento pRetornoWS)
        {
            try
            {
                // No request object exists for a cancel, so oXmlEnvio stays null. Only the reply
                // and its summary are stored.
                XmlDocument oXmlEnvio = null;
                XmlDocument oXmlRetorno = null;
                string sXmlEnvioDetalhado = null;

                if (pRetornoWS != null)
                {
                    // Serializar retorno
                    try
                    {
                        oXmlRetorno = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(pRetornoWS);
                    }
                    catch
                    {
                    }
                    // This summary uses "StatusService / Mensagem" labels, unlike the "ReturnID /
                    // ReturnDescription" ones used for driver and vehicle records.
                    sXmlEnvioDetalhado += string.Format("StatusService: {0}, Mensagem: {1}",
                                pRetornoWS.StatusServico.ToString(),
                                pRetornoWS.Mensagem);
                }

                // Uses the fixed complement "CancelarMonitoramento", so repeated cancels for one
                // sequence update the same row. Sequence 0 makes SaveXmlBD return without writing.
                SaveXmlBD(pSequenciaGerenciamentoRisco, Enums.Operacao.CancelarMonitoramento, "CancelarMonitoramento", oXmlEnvio, oXmlRetorno, sXmlEnvioDetalhado);

                // Gravar XML em disco
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Comum);
                // The disk file is named by the sequence alone under the CancelarMonitoramento
                // folder.
                SaveXml("CancelarMonitoramento", pSequenciaGerenciamentoRisco.ToString(), oXmlEnvio, null);
            }
            catch (Exception e)
            {
                // Resposta para rastreabilidade
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
            }
        }

        #endregion

        /// <summary>
        /// The connection passed here is used for all database work and passed to every builder
        /// this instance creates.
        /// </summary>
        public BrasilRisk(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }

        /// <summary>
        /// Submits a trip for monitoring; this is the method that ties the registration and
        /// monitoring steps together.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio EnviarViagem(List<DrateVio.Virtual.Types.SolriRa.DUVResumido> pDUVList)
        {
            // Returned directly only on early failures; the normal path returns the object built
            // by ProcessarRetornoEnviarViagem.
            RetornoWSDrateVio retornoServices = new RetornoWSDrateVio();
            RetornoMonitoramento retornoWS = null;
            GerenciamentoRiscoSelectRetorno gerenciamentoRiscoSelect = null;
            Configuracao cConfiguracao;
            RequisicaoMonitoramento autorizarEmbarque = null;
            // Collects one labelled line per failed registration. The lines are shown to the
            // caller only if the monitoring request is rejected.
            List<string> listaMensagemAdicional = new List<string>();
            long iSequenciaGR = 0;

            #region ObterConfiguracao

            try
            {
                // Only the first DUV's SequenciaGR is used, and the rest of the list is not read.
                // An empty list gives null and a null list throws, and either way the catch
                // returns Falha.
                iSequenciaGR = pDUVList.FirstOrDefault().SequenciaGR;
                gerenciamentoRiscoSelect = new BLL.GerenciamentoRisco(this.conexao).SelectGerenciamentoRisco(iSequenciaGR);
                // Both the record and the configuration must load before anything is sent.
                // cConfiguracao is assigned here, since the catch always returns.
                cConfiguracao = BLL.SolriRa.SolriRa.ObterConfiguracao(this.conexao, iSequenciaGR);
            }
            catch (Exception e)
            {
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                retornoServices.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoServices.Mensagem = cResult;
                return retornoServices;
            }

            #endregion

            #region Enviar Cadastros

            // Registration problems never stop the trip. Failures become messages, and even an
            // exception in this block is only logged before the monitoring request is built.
            try
            {
                // Motorista
                RetornoWSMotorista oRetornoMotorista = ConsultarCadastrarMotorista(cConfiguracao, 
                    gerenciamentoRiscoSelect.GrupoDocumentoOrigem, gerenciamentoRiscoSelect.EmpresaDocumentoOrigem, 
                    gerenciamentoRiscoSelect.IdGerenciadoraRisco, iSequenciaGR, gerenciamentoRiscoSelect.MotoristaCpf,
                    gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                // Only Falha adds a line. A driver found by the consult or accepted at
                // registration adds nothing.
                if (oRetornoMotorista.SituacaoEnvio == Enums.SituacaoEnvio.Falha)
                {
                    listaMensagemAdicional.Add("[CADASTRO MOTORISTA]: " + oRetornoMotorista.Mensagem);
                }

                //Veículo
                RetornoWSVeiculo oRetornoVeiculo = ConsultarCadastrarVeiculo(cConfiguracao, 
                    gerenciamentoRiscoSelect.GrupoDocumentoOrigem, gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                    gerenciamentoRiscoSelect.IdGerenciadoraRisco, iSequenciaGR, gerenciamentoRiscoSelect.Veiculo,
                    gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                // The tractor is always processed, even when the Veiculo field is empty. Only
                // trailers are guarded by an emptiness check.
                if (oRetornoVeiculo.SituacaoEnvio == Enums.SituacaoEnvio.Falha)
                {
                    listaMensagemAdicional.Add("[CADASTRO VEÍCULO CAVALO]: " + oRetornoVeiculo.Mensagem);
                }

                //Carreta 1
                if (!string.IsNullOrEmpty(gerenciamentoRiscoSelect.Carreta1))
                {
                    // Trailers are optional: a null or empty field skips the call and adds no
                    // message. Each present trailer gets its own consult-then-register pass.
                    RetornoWSVeiculo oRetornoCarreta1 = ConsultarCadastrarVeiculo(cConfiguracao, 
                        gerenciamentoRiscoSelect.GrupoDocumentoOrigem, gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                        gerenciamentoRiscoSelect.IdGerenciadoraRisco, iSequenciaGR, 
                        gerenciamentoRiscoSelect.Carreta1, gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                    if (oRetornoCarreta1.SituacaoEnvio == Enums.SituacaoEnvio.Falha)
                    {
                        listaMensagemAdicional.Add("[CADASTRO VEÍCULO CARRETA1]: " + oRetornoCarreta1.Mensagem);
                    }
                }

                //Carreta 2
                if (!string.IsNullOrEmpty(gerenciamentoRiscoSelect.Carreta2))
                {
                    // Second trailer, handled exactly like the first, with its own label in the
                    // message list.
                    RetornoWSVeiculo oRetornoCarreta2 = ConsultarCadastrarVeiculo(cConfiguracao, 
                        gerenciamentoRiscoSelect.GrupoDocumentoOrigem, gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                        gerenciamentoRiscoSelect.IdGerenciadoraRisco, iSequenciaGR, 
                        gerenciamentoRiscoSelect.Carreta2, gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                    if (oRetornoCarreta2.SituacaoEnvio == Enums.SituacaoEnvio.Falha)
                    {
                        listaMensagemAdicional.Add("[CADASTRO VEÍCULO CARRETA2]: " + oRetornoCarreta2.Mensagem);
                    }
                }

                //Carreta 3
                if (!string.IsNullOrEmpty(gerenciamentoRiscoSelect.Carreta3))
                {
                    // Third trailer; the label suffix is the only difference from the other two.
                    RetornoWSVeiculo oRetornoCarreta3 = ConsultarCadastrarVeiculo(cConfiguracao, 
                        gerenciamentoRiscoSelect.GrupoDocumentoOrigem, gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                        gerenciamentoRiscoSelect.IdGerenciadoraRisco, iSequenciaGR, 
                        gerenciamentoRiscoSelect.Carreta3, gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                    if (oRetornoCarreta3.SituacaoEnvio == Enums.SituacaoEnvio.Falha)
                    {
                        listaMensagemAdicional.Add("[CADASTRO VEÍCULO CARRETA3]: " + oRetornoCarreta3.Mensagem);
                    }
                }
            }
            catch (Exception e)
            {
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
            }

            #endregion

            #region Gerar Autorização de Embarque

            try
            {
                // Cria o objeto XML
                BrasilRiskXml.SolicitacaoMonitoramento objeto = new BrasilRiskXml.SolicitacaoMonitoramento(this.conexao);
                // Builds the monitoring request from the trip record and configuration. A failure
                // returns Falha, since there is nothing to send.
                autorizarEmbarque = objeto.GerarSolicitacaoMonitoramento(cConfiguracao, gerenciamentoRiscoSelect);
            }
            catch (Exception e)
            {
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                retornoServices.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoServices.Mensagem = cResult;
                return retornoServices;
            }

            #endregion

            #region Requisicao Web Service

            try
            {
                // Transport or SOAP errors abort with Falha before any XML is stored. The request
                // was built but is not persisted in that case.
                retornoWS = TransmitirViagem(cConfiguracao, autorizarEmbarque);
            }
            catch (Exception e)
            {
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                retornoServices.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoServices.Mensagem = cResult;
                return retornoServices;
            }

            #endregion

            #region Gravar o XML

            // Saves request and reply under the trip sequence before processing, so both are on
            // record whatever the processing outcome.
            GravarXMLAutorizacaoEmbarque(
                iSequenciaGR,
                autorizarEmbarque, retornoWS);

            #endregion

            #region Processar retorno

            try
            {
                // Processing also writes the trip state to the database. An exception there
                // becomes Falha even though the service may already have accepted the trip.
                return ProcessarRetornoEnviarViagem(retornoWS, gerenciamentoRiscoSelect, listaMensagemAdicional);
            }
            catch (Exception e)
            {
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                var cResult = string.Format("{0}", message);
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                retornoServices.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoServices.Mensagem = cResult;
                return retornoServices;
            }
            #endregion

        }

        /// <summary>
        /// Processamento do retorno do web service de Enviar Viagem 
        /// Método utilizado diretamente pelo Avagen.
        /// </summary>
        /// <param name="pRetornoWS"></param>
        /// <returns></returns>
        public RetornoWSDrateVio ProcessarRetornoEnviarViagem(WS.SolriRa.BrasilRisk.RetornoMonitoramento pRetornoWS,
            GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, List<string> pMensagemAdicional)
        {
            RetornoWSDrateVio retornoServices = new RetornoWSDrateVio();

            // Success needs both a false StatusServico and a positive MonitoramentoId. For
            // example, StatusServico false with MonitoramentoId 0 goes to the rejection branch.
            if (!pRetornoWS.StatusServico && pRetornoWS.MonitoramentoId > 0)
            {
                retornoServices.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                if (!string.IsNullOrEmpty(pRetornoWS.Mensagem))
                {
                    retornoServices.Mensagem =
                        string.Concat("Arquivo enviado com sucesso! ", pRetornoWS.Mensagem);
                }
                else
                {
                    retornoServices.Mensagem = "Arquivo enviado com sucesso!";
                }

                // Records the trip as Injetado with the returned monitoring id as text and a fixed
                // note. pMensagemAdicional is ignored on this branch.
                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(this.conexao, pGerenciamentoRiscoSelect.Sequencia, pRetornoWS.MonitoramentoId.ToString(), 0,
                    DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Injetado, "Autorizado com sucesso.", "", "", false);
            }
            else
            {
                var mensagem = pRetornoWS.Mensagem;

                var cMensagemAdicional = "";
                // Registration messages are joined with no separator and placed after a line
                // break. Example: service text "X" with entries "A" and "B" gives "Rejeitado pela
                // gerenciadora de risco: X", a newline, then "AB".
                pMensagemAdicional.ForEach(x =>
                {
                    cMensagemAdicional += x;
                });

                retornoServices.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoServices.Mensagem = "Rejeitado pela gerenciadora de risco: " + mensagem + Environment.NewLine + cMensagemAdicional;

                // Only the service's own message is stored with the Rejeitado state. The
                // registration notes reach the caller only through the returned text.
                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(this.conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0,
                    DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Rejeitado, mensagem, "", "", false);
            }
            return retornoServices;
        }

        /// <summary>
        /// Transmite dados de injeção de viagem para o webservice brasilrisk
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pSolicitarMonitoramento"></param>
        /// <returns></returns>
        private RetornoMonitoramento TransmitirViagem(Configuracao pConfiguracao, RequisicaoMonitoramento pSolicitarMonitoramento)
        {
            RetornoMonitoramento oRetorno = null;
            // Same monitoring proxy and URL as cancellation, with the LoginWS credentials set on
            // each new instance.
            using (var sgr = new WS.SolriRa.BrasilRisk.Service())
            {
                sgr.Url = pConfiguracao.LoginWS.URL;
                var credenciais = new WS.SolriRa.BrasilRisk.Credenciais();
                credenciais.Usuario = pConfiguracao.LoginWS.Usuario;
                credenciais.Senha = pConfiguracao.LoginWS.Senha;
                sgr.CredenciaisValue = credenciais;

                // Faults propagate to EnviarViagem, which returns Falha without persisting XML.
                oRetorno = sgr.SolicitarMonitoramento(pSolicitarMonitoramento);
            }

            return oRetorno;
        }

        /// <summary>
        /// Gravar XML de Envio e Retorno no disco.
        /// </summary>
        /// <param name="pNomeServico">Nome a ser gravado como nome de um tipo out.</param>
        /// <param name="pComplementoNome">Complemento do nome do arquivo.</param>
        /// <param name="pXmlEnvio"></param>
        /// <param name="pXmlRetorno">Nulo caso o XML a ser gravado seja a Requisição.</param>
        private void SaveXml(string pNomeServico, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            // Files are placed in a directory that FileSystemHelper builds from the integration
            // type name, the fixed partner name and the per-operation service name.
            // pComplementoNome distinguishes files within that directory.
            var fileSystemHelper = new FileSystemHelper()
            {
                DirectoryStyle = DirectoryStyle.Default,
                ServiceName = Shared.Enums.TipoIntegracao.SolriRa.ToString(),
                PartnerName = "BRASILRISK",
                PartnerServiceName = pNomeServico
            };

            fileSystemHelper.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);

            // The helper is disposed only after SaveXml returns.
            fileSystemHelper.Dispose();
        }

        /// <summary>
        /// Gravar XML de Envio e Retorno no BD
        /// pOperacao: 1 = Injetar Viagem, 2 = Cancelar Viagem
        /// </summary> 
        private void SaveXmlBD(long pSequenciaGR, Enums.Operacao pOperacao, string pComplemento, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno, string cMensagemRetornoDetalhada = null)
        {
            // Sequence 0 means there is no trip row, so nothing is stored. CancelarViagem with its
            // default sequence therefore stores no row.
            if (pSequenciaGR == 0)
            {
                return;
            }

            var gerenciamentoXmlBLL = new BLL.GerenciamentoRisco_Xml();
            Types.GerenciamentoRisco_Xml gerenciamentoRiscoXml = new Types.GerenciamentoRisco_Xml();

            // Looks up the row for this sequence, operation and complement. A Sequencia above 0 on
            // the result is taken to mean the row already exists.
            gerenciamentoRiscoXml = gerenciamentoXmlBLL.Select(pSequenciaGR, (int)pOperacao, pComplemento);

            if (gerenciamentoRiscoXml.Sequencia > 0)
            {
                // The update replaces both documents and the summary. A later call with a null
                // document clears what an earlier call stored in that column.
                gerenciamentoRiscoXml.XmlEnvio = (pXmlEnvio == null ? null : pXmlEnvio.OuterXml);
                gerenciamentoRiscoXml.XmlRetorno = (pXmlRetorno == null ? null : pXmlRetorno.OuterXml);
                gerenciamentoRiscoXml.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                // Updates stamp DtAlt and leave DtInc from the insert unchanged.
                gerenciamentoRiscoXml.DtAlt = DateTime.Now;
                gerenciamentoXmlBLL.Update(gerenciamentoRiscoXml);
            }
            else
            {
                // A new row takes its key fields from the arguments and stamps DtInc with the
                // local time.
                gerenciamentoRiscoXml.Sequencia = pSequenciaGR;
                gerenciamentoRiscoXml.Operacao = (int)pOperacao;
                gerenciamentoRiscoXml.Complemento = pComplemento;
                gerenciamentoRiscoXml.XmlEnvio = (pXmlEnvio == null ? null : pXmlEnvio.OuterXml);
                gerenciamentoRiscoXml.XmlRetorno = (pXmlRetorno == null ? null : pXmlRetorno.OuterXml);
                gerenciamentoRiscoXml.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                gerenciamentoRiscoXml.DtInc = DateTime.Now;
                gerenciamentoXmlBLL.Insert(gerenciamentoRiscoXml);
            }
        }

        /// <summary>
        /// Grava o XML com a cconsulta de viagem na tabela GERENCIADORARISCO_RETORNOWS
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pIdGerenciadoraRisco"></param>
        /// <param name="pOperacao"></param>
        /// <param name="pComplemento"></param>
        /// <param name="pXmlEnvio"></param>
        /// <param name="pXmlRetorno"></param>
        /// <param name="cMensagemRetornoDetalhada"></param>
        /// <param name="pCodigoUsuario"></param>
        private void SaveXmlBDGRRETWS(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco,
            Enums.Operacao pOperacao, string pComplemento, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno,
            string cMensagemRetornoDetalhada, int pCodigoUsuario)
        {
            var gerenciadoraRisco_RetornowsBLL = new BLL.GerenciadoraRisco_Retornows(this.conexao);
            Types.GerenciadoraRisco_Retornows gerenciadoraRisco_Retornows = new Types.GerenciadoraRisco_Retornows();

            // Each call takes a fresh id from GeraSequencia and inserts, so nothing here is ever
            // updated. Every registration saved without a sequence adds a row.
            gerenciadoraRisco_Retornows.id = gerenciadoraRisco_RetornowsBLL.GeraSequencia();
            gerenciadoraRisco_Retornows.Grupo = pGrupo;
            gerenciadoraRisco_Retornows.Empresa = pEmpresa;
            gerenciadoraRisco_Retornows.idGerenciadoraRisco = pIdGerenciadoraRisco;
            gerenciadoraRisco_Retornows.Operacao = (int)pOperacao;
            gerenciadoraRisco_Retornows.XmlEnvio = (pXmlEnvio == null ? null : pXmlEnvio.OuterXml);
            gerenciadoraRisco_Retornows.XmlRetorno = (pXmlRetorno == null ? null : pXmlRetorno.OuterXml);
            gerenciadoraRisco_Retornows.MensagemRetornodetalhada = cMensagemRetornoDetalhada;
            gerenciadoraRisco_Retornows.Complemento = pComplemento;
            // The user code comes from the trip record's inclusion user when the call starts in
            // EnviarViagem.
            gerenciadoraRisco_Retornows.CodigoUsuario = pCodigoUsuario;
            gerenciadoraRisco_Retornows.DtInc = DateTime.Now;
            gerenciadoraRisco_RetornowsBLL.Insert(gerenciadoraRisco_Retornows);
        }

        /// <summary>
        /// Grava o XML de Envio e Retorno de Injeção de Viagem na BD e Local
        /// </summary>
        /// <param name="pSequenciaGerenciamentoRisco"></param>
        /// <param name="pAutorizacaoEmbarque"></param>
        /// <param name="pRetornoWS"></param>
        private void GravarXMLAutorizacaoEmbarque(
            Int64 pSequenciaGerenciamentoRisco,
            WS.SolriRa.BrasilRisk.RequisicaoMonitoramento pAutorizacaoEmbarque,
            WS.SolriRa.BrasilRisk.RetornoMonitoramento pRetornoWS)
        {
            try
            {
                XmlDocument oXmlEnvio = null;
                XmlDocument oXmlRetorno = null;
                string sXmlEnvioDetalhado = null;

                // Null only when building the request failed. EnviarViagem returns before this
                // point in that case, so here it is normally set.
                if (pAutorizacaoEmbarque != null)
                {
                    // Serializar autorização de embarque
                    try
                    {
                        // A serialization failure leaves oXmlEnvio null. Storage and the disk
                        // write still go ahead with what is available.
                        oXmlEnvio = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(pAutorizacaoEmbarque);
                    }
                    catch
                    {
                    }
                }

                if (pRetornoWS != null)
                {
                    // Serializar retorno
                    try
                    {
                        oXmlRetorno = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(pRetornoWS);
                    }
                    catch
                    {
                    }
                    // Same "StatusService / Mensagem" summary format as the cancel record.
                    sXmlEnvioDetalhado += string.Format("StatusService: {0}, Mensagem: {1}",
                                pRetornoWS.StatusServico.ToString(),
                                pRetornoWS.Mensagem);
                }

                // Keyed by the fixed complement "GerenciamentoRisco". Resubmitting the same
                // sequence updates one row instead of adding rows.
                SaveXmlBD(pSequenciaGerenciamentoRisco, Enums.Operacao.SolicitarMonitoramento, "GerenciamentoRisco", oXmlEnvio, oXmlRetorno, sXmlEnvioDetalhado);

                // Gravar XML em disco
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Comum);
                // Unlike the other operations, both request and reply are written to disk, under a
                // name equal to the sequence.
                SaveXml("SolicitarMonitoramento", pSequenciaGerenciamentoRisco.ToString(), oXmlEnvio, oXmlRetorno);
            }
            catch (Exception e)
            {
                // Resposta para rastreabilidade
                var message = e.Message == null ? "" : e.Message.ToString();
                var innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                var stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();
                var cMensagem = string.Format("Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
            }
        }
    }
}
