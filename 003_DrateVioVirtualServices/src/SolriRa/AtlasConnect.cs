/*
 * Connects this system to a remote risk-management web service through the Atlas client: it sends
 * and cancels SM trips, registers and looks up drivers and vehicles, and imports reference tables
 * into local storage. Each trip, cancel, driver or vehicle operation builds or loads a request,
 * sends it with the credentials in Configuracao.LoginWS, records the request and response XML in
 * the database and on disk, and then maps responseCode 200 to Sucesso and any other code to Falha.
 * The orchestrating methods catch exceptions at each stage, log them, and return a Falha result
 * instead of rethrowing. The Transmitir helpers do not catch, so their exceptions reach the
 * caller. EnviarViagem registers the driver and every vehicle before it builds and sends the trip.
 * All database work goes through the connection given to the constructor.
 */
using DrateVio.Virtual.Services.WS.SolriRa.V2.AtlasConnect;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.SolriRa.AtlasConnect;
using DrateVio.Virtual.BLL.SolriRa;
using DrateVio.Virtual.Types.Enums;
using System.Text.RegularExpressions;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.BLL;

namespace DrateVio.Virtual.Services.SolriRa
{
    /// <summary>
    /// Holds no state besides the connection, so one instance can run several operations in
    /// sequence. Every web-service call creates and disposes its own Atlas client.
    /// </summary>
    public class AtlasConnect
    {
        /// <summary>
        /// Set once by the constructor and passed to every XML builder and every BLL object that
        /// takes a connection. The methods that use it assume it is not null.
        /// </summary>
        private PelvivioConnection conexao;

        #region Cadastro Motorista

        /// <summary>
        /// Despite its name this does no lookup: it goes straight to CadastrarMotorista.
        /// EnviarViagem therefore sends a driver registration on every trip, whether or not the
        /// service already knows the driver.
        /// </summary>
        public RetornoWSMotorista ConsultarCadastrarMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
        {
            RetornoWSMotorista retorno = new RetornoWSMotorista();
            return this.CadastrarMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, pCodigoUsuario);
        }

        /// <summary>
        /// Runs three stages, each with its own catch: build the parametrosMotorista payload,
        /// transmit it, and map the response. The XML is recorded between transmit and mapping. If
        /// the build fails, the method returns Falha with nothing recorded. If the transmit fails,
        /// the request is recorded with a null response before Falha is returned, so a failed call
        /// still leaves the payload on file.
        /// </summary>
        public RetornoWSMotorista CadastrarMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
        {
            RetornoWSMotorista retorno = new RetornoWSMotorista();
            sendMotoristaResponse retornoWS = null;
            parametrosMotorista cadastroMotorista = null;
            try
            {
                // A new builder is created per call and shares this instance's connection, so it
                // reads from the same database session as the rest of the operation.
                DrateVio.Virtual.Services.SolriRa.AtlasConnectXml.SendMotorista RiscoX = new DrateVio.Virtual.Services.SolriRa.AtlasConnectXml.SendMotorista(this.conexao);
                // pMotorista is the driver key the builder uses to load the data.
                // pSequenciaGerenciamentoRisco is not passed here; it only matters later, when the
                // XML is recorded.
                cadastroMotorista = RiscoX.GerarSendMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista);
            }
            catch (Exception ex)
            {
                //Ocorreu erro 
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                // The caller gets only the bare exception message. The log entry built next also
                // carries the inner exception and the stack trace. Every catch block in this class
                // uses the same split.
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                // Falha plus the message is the whole error contract. Callers such as EnviarViagem
                // read SituacaoEnvio and never see the exception.
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }

            try
            {
                // Network or SOAP faults raised by the proxy land in the catch below. A reply that
                // arrives with an error code does not throw; it is handled in
                // ProcessarRetornoCadastrarMotorista.
                retornoWS = this.TransmitirCadastroMotorista(pConfiguracao, cadastroMotorista);
            }
            catch (Exception ex)
            {
                //Gravar XML ao ocorrer erro no webservice
                this.GravarXMLMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, cadastroMotorista, null, pCodigoUsuario);

                // The XML record above is written before this log entry, so the request is on file
                // even if logging fails.
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }
            // Runs only after a transmit that did not throw, so the stored record holds both
            // request and response. GravarXMLMotorista swallows its own errors, so a storage
            // failure never changes the result returned below.
            this.GravarXMLMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, cadastroMotorista, retornoWS, pCodigoUsuario);
            try
            {
                // The mapping checks for a null response itself. The try only guards against
                // unexpected failures while reading the response object.
                return this.ProcessarRetornoCadastrarMotorista(retornoWS);
            }
            catch (Exception ex)
            {
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }
        }

        #endregion

        #region Consultar Motorista

        /// <summary>
        /// A lookup that sends no payload of its own. The service returns its list of drivers, and
        /// the CPF match is done locally in ProcessarRetornoConsultarMotorista. Its result uses the
        /// same RetornoWSMotorista shape as a registration.
        /// </summary>
        public RetornoWSMotorista ConsultarMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
        {
            RetornoWSMotorista retorno = new RetornoWSMotorista();
            MotoristaResponse retornoWS = null;
            try
            {
                // pMotorista is passed along, but TransmitirConsultaMotorista sends only the
                // credentials. The value is used again only when the returned list is filtered.
                retornoWS = this.TransmitirConsultaMotorista(pConfiguracao, pMotorista);
            }
            catch (Exception ex)
            {
                //Ocorreu erro 
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }

            //Gravar XML ao Consultar Motorista
            if (pSequenciaGerenciamentoRisco != 0)
            {
                // Only a lookup tied to a trip is recorded. With sequence 0 nothing is stored,
                // whereas registrations fall back to the per-company table.
                this.GravarXMLConsultaMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, retornoWS, pCodigoUsuario);
            }

            //Processar retorno
            try
            {
                // pMotorista is matched against each returned item's cpf. The response object is
                // passed unchanged from the transmit step.
                return this.ProcessarRetornoConsultarMotorista(pMotorista, retornoWS);
            }
            catch (Exception ex)
            {
                //Ocorreu erro 
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }
        }


        /// <summary>
        /// Public and without a catch, so proxy faults and conversion errors reach the caller.
        /// Credentials go in the order client code, numeric user, password. The send methods use a
        /// different order: user, password, client code.
        /// </summary>
        public MotoristaResponse TransmitirConsultaMotorista(Configuracao pConfiguracao, string pMotorista)
        {
            MotoristaResponse retornoWS = null;
            // The using block disposes the proxy even when getMotorista throws.
            using (Atlas ws = new Atlas())
            {
                // The endpoint comes from the configuration on every call, so each integration
                // setting can point to its own environment.
                ws.Url = pConfiguracao.LoginWS.URL;

                // Convert.ToInt32 on the user string throws FormatException for non-numeric text
                // and returns 0 for null, so the configured user must be numeric.
                retornoWS = ws.getMotorista(
                    pConfiguracao.LoginWS.CodigoCliente,
                    Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                    pConfiguracao.LoginWS.Senha
                    );
            }
            return retornoWS;
        }




        /// <summary>
        /// Sends the registration payload built by SendMotorista. The argument order is user,
        /// password, client code, payload, which differs from the get calls.
        /// </summary>
        public sendMotoristaResponse TransmitirCadastroMotorista(Configuracao pConfiguracao, parametrosMotorista pCadastroMotorista)
        {
            sendMotoristaResponse retornoWS = null;
            using (Atlas ws = new Atlas())
            {
                ws.Url = pConfiguracao.LoginWS.URL;

                retornoWS = ws.sendMotorista(
                    Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                    pConfiguracao.LoginWS.Senha,
                    pConfiguracao.LoginWS.CodigoCliente,
                    pCadastroMotorista);
            }
            return retornoWS;
        }




        /// <summary>
        /// Maps a registration reply to the caller's result. A null reply and any code other than
        /// 200 both become Falha. EfetuarPesquisa is always false here, so callers are never asked
        /// to run a follow-up lookup.
        /// </summary>
        private RetornoWSMotorista ProcessarRetornoCadastrarMotorista(sendMotoristaResponse pRetornoWS)
        {
            RetornoWSMotorista retorno = new RetornoWSMotorista();

            retorno.EfetuarPesquisa = false;
            if (pRetornoWS == null)
            {
                //Erro na Integracao
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice.";
            }
            else
            {
                // 200 is the only success code. For example, code 400 with message "x" yields
                // "Rejeitado pela gerenciadora de risco. Código: 400, Mensagem: x".
                if (pRetornoWS.responseCode == 200)
                {
                    //Sucesso
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    retorno.Mensagem = "Arquivo enviado com sucesso!";
                }
                else
                {
                    //Rejeitado pela corretora GR
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    retorno.Mensagem = string.Format("Rejeitado pela gerenciadora de risco. Código: {0}, Mensagem: {1}", pRetornoWS.responseCode, pRetornoWS.responseMessage);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Maps a driver lookup reply. Success needs code 200, a non-null dados list, and an item
        /// whose cpf equals pMotorista. A missing list and a missing match both give the same "not
        /// found" message.
        /// </summary>
        private RetornoWSMotorista ProcessarRetornoConsultarMotorista(string pMotorista, MotoristaResponse pRetornoWS)
        {
            RetornoWSMotorista retorno = new RetornoWSMotorista();

            retorno.EfetuarPesquisa = false;
            if (pRetornoWS == null)
            {
                //Erro na Integracao
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice.";
            }
            else
            {
                #region Verifica o Código de Retorno

                // A non-200 code is reported with its code and text, the same way as for
                // registrations, so callers cannot tell from the text whether the call was a
                // lookup or a send.
                if (pRetornoWS.responseCode == 200)
                {
                    //Sucesso
                    //Verifica se tem dados
                    if (pRetornoWS.dados != null)
                    {
                        //Valida se existe o motorista na lista
                        Motorista motorista = pRetornoWS.dados.ToList().Where(x => x.cpf == pMotorista).FirstOrDefault();
                        // The match uses plain string equality on cpf, so the caller's value must
                        // be formatted exactly as the service returns it. A CPF with punctuation
                        // does not match the same digits without it, and only the first equal item
                        // is taken.
                        if (motorista != null)
                        {
                            retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                            // The success text matches the one used for a send, so callers cannot
                            // tell a lookup from a send by the message.
                            retorno.Mensagem = "Arquivo enviado com sucesso!";
                        }
                        else
                        {
                            //Rejeitado pela corretora GR
                            retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                            retorno.Mensagem = "Motorista não encontrado.";
                        }
                    }
                    else
                    {
                        //Rejeitado pela corretora GR
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = "Motorista não encontrado.";
                    }
                }
                else
                {
                    //Rejeitado pela corretora GR
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    retorno.Mensagem = string.Format("Rejeitado pela gerenciadora de risco. Código: {0}, Mensagem: {1}", pRetornoWS.responseCode, pRetornoWS.responseMessage);
                }

                #endregion
            }
            return retorno;
        }

        /// <summary>
        /// Records a driver registration attempt. It serializes the request and the response in
        /// separate try blocks, so one failing does not stop the other. It chooses the database
        /// table by trip sequence and then writes the request to a file. The outer catch only logs,
        /// so this never throws to CadastrarMotorista. pConfiguracao is accepted but not read.
        /// </summary>
        private void GravarXMLMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, parametrosMotorista pCadastroMotorista, sendMotoristaResponse pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                XmlDocument xmlCadastroMotorista = null;
                XmlDocument xmlRetorno = null;
                string cMensagemRetornoDetalhada = null;

                //Serializar solicitacao
                if (pCadastroMotorista != null)
                {
                    try
                    {
                        // Serialization errors are swallowed, and the request column is then
                        // stored as null rather than aborting the record.
                        xmlCadastroMotorista = Serializacao.Serialize(pCadastroMotorista);
                    }
                    catch
                    { }
                }

                //Serializar retorno
                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch
                    { }
                    try
                    {
                        // Appending to a null string yields just the formatted text, because null
                        // concatenates as empty. The try covers a response whose fields cannot be
                        // read.
                        cMensagemRetornoDetalhada += string.Format("Código Status: {0}, Mensagem: {1}", pRetornoWS.responseCode.ToString(), pRetornoWS.responseMessage);
                    }
                    catch
                    { }
                }

                // Becomes the name suffix of the file SaveXml writes, chosen by the branch below.
                string cComplementoArquivo = "";

                // With a trip sequence, the record goes to the trip-linked table keyed by
                // sequence, operation and driver value, so a repeat for the same driver updates
                // one row. Without one, it goes to the per-company table, where each call adds a
                // new row.
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    // For example, sequence 1500 and driver value "ABC" give the suffix
                    // "1500_ABC".
                    cComplementoArquivo = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;

                    this.SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.EnvioCadastroMotorista, pComplemento, (xmlCadastroMotorista != null ? xmlCadastroMotorista.OuterXml : null), (xmlRetorno != null ? xmlRetorno.OuterXml : null), cMensagemRetornoDetalhada);
                }
                else
                {
                    // For example, group 1, company 2, id 7, value "ABC" at 14:05:09 give
                    // "1_2_7_ABC_140509". The HHmmss suffix has no date part, so the same time on
                    // different days gives the same name.
                    cComplementoArquivo = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + System.DateTime.Now.ToString("HHmmss");

                    // Called without this., but it is the same instance method. It also records
                    // the user code, which the trip-linked table has no column for.
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Types.SolriRa.Enums.Operacao.EnvioCadastroMotorista, pComplemento, (xmlCadastroMotorista != null ? xmlCadastroMotorista.OuterXml : null), (xmlRetorno != null ? xmlRetorno.OuterXml : null), cMensagemRetornoDetalhada, pCodigoUsuario);
                }

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Informacao);

                // The file receives only the request XML, because the response argument is null.
                // The response reaches only the database.
                this.SaveXml("CadastrarMotorista", cComplementoArquivo, (xmlCadastroMotorista != null ? xmlCadastroMotorista.OuterXml : null), null);
            }
            catch (Exception ex)
            {
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Records a driver lookup. A lookup has no request object, so xmlCadastroMotorista stays
        /// null and only the response and detail message are stored. It uses operation
        /// EnvioCadastroMotorista with the driver value as complement, the same key
        /// GravarXMLMotorista uses for that trip, so SaveXmlBD updates the row a registration may
        /// already have written.
        /// </summary>
        private void GravarXMLConsultaMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, MotoristaResponse pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                XmlDocument xmlCadastroMotorista = null;
                XmlDocument xmlRetorno = null;
                string cMensagemRetornoDetalhada = null;

                //Serializar retorno
                if (pRetornoWS != null)
                {
                    try
                    {
                        // As in the registration recorder, a serialization failure leaves the
                        // response column null and is not reported.
                        xmlRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch
                    { }
                    try
                    {
                        // The response is non-null here, so this formats code and message. The try
                        // only covers a response whose fields cannot be read.
                        cMensagemRetornoDetalhada += string.Format("Código Status: {0}, Mensagem: {1}", pRetornoWS.responseCode.ToString(), pRetornoWS.responseMessage);
                    }
                    catch
                    { }
                }

                string cComplementoArquivo = "";

                // ConsultarMotorista calls this only with a non-zero sequence, so the trip-linked
                // table is the branch taken from there.
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    cComplementoArquivo = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;

                    this.SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.EnvioCadastroMotorista, pComplemento, (xmlCadastroMotorista != null ? xmlCadastroMotorista.OuterXml : null), (xmlRetorno != null ? xmlRetorno.OuterXml : null), cMensagemRetornoDetalhada);
                }
                else
                {
                    cComplementoArquivo = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + System.DateTime.Now.ToString("HHmmss");

                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Types.SolriRa.Enums.Operacao.EnvioCadastroMotorista, pComplemento, (xmlCadastroMotorista != null ? xmlCadastroMotorista.OuterXml : null), (xmlRetorno != null ? xmlRetorno.OuterXml : null), cMensagemRetornoDetalhada, pCodigoUsuario);
                }

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Informacao);

                this.SaveXml("ConsultarStatusMotorista", cComplementoArquivo, (xmlCadastroMotorista != null ? xmlCadastroMotorista.OuterXml : null), null);
            }
            catch (Exception ex)
            {
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
            }
        }

        #endregion

        #region Cadastro Veículo

        /// <summary>
        /// Like the driver version, this calls CadastrarVeiculo directly without a lookup, so every
        /// call from EnviarViagem sends a vehicle registration.
        /// </summary>
        public RetornoWSVeiculo ConsultarCadastrarVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pVeiculo, int pCodigoUsuario)
        {
            RetornoWSVeiculo retorno = new RetornoWSVeiculo();
            return this.CadastrarVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, pCodigoUsuario);
        }

        /// <summary>
        /// Same three-stage flow as CadastrarMotorista: the payload is built by SendVeiculo,
        /// transmitted, recorded, then mapped. pVeiculo is the plate or key the builder loads
        /// vehicle data from, and it becomes the complement of the XML record.
        /// </summary>
        public RetornoWSVeiculo CadastrarVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pVeiculo, int pCodigoUsuario)
        {
            RetornoWSVeiculo retorno = new RetornoWSVeiculo();
            SendVeiculoResponse retornoWS = null;
            parametrosVeiculo cadastroVeiculo = null;
            try
            {
                DrateVio.Virtual.Services.SolriRa.AtlasConnectXml.SendVeiculo RiscoX = new DrateVio.Virtual.Services.SolriRa.AtlasConnectXml.SendVeiculo(this.conexao);
                // If the builder throws, the method returns Falha with nothing recorded, because
                // no payload exists to store.
                cadastroVeiculo = RiscoX.GerarSendVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo);
            }
            catch (Exception ex)
            {
                //Ocorreu erro 
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }

            try
            {
                // A vehicle reply with an error code comes back as a normal object and is judged
                // in ProcessarRetornoCadastrarVeiculo; only transport faults reach this catch.
                retornoWS = this.TransmitirCadastroVeiculo(pConfiguracao, cadastroVeiculo);
            }
            catch (Exception ex)
            {
                //Gravar XML ao ocorrer erro no webservice
                this.GravarXMLVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, cadastroVeiculo, null, pCodigoUsuario);

                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }
            // Runs only after a successful transmit. GravarXMLVeiculo logs and swallows its own
            // errors, so storage problems never turn a good reply into Falha.
            this.GravarXMLVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, cadastroVeiculo, retornoWS, pCodigoUsuario);
            try
            {
                return this.ProcessarRetornoCadastrarVeiculo(retornoWS);
            }
            catch (Exception ex)
            {
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }
        }

        #endregion

        #region Consultar Veículo

        /// <summary>
        /// Vehicle lookup: fetches the whole vehicle list and matches placa against pVeiculo
        /// locally. It records XML only for a trip sequence, just like ConsultarMotorista.
        /// </summary>
        public RetornoWSVeiculo ConsultarVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pVeiculo, int pCodigoUsuario)
        {
            RetornoWSVeiculo retorno = new RetornoWSVeiculo();
            VeiculoResponse retornoWS = null;
            try
            {
                // pVeiculo is not part of the request sent; TransmitirConsultarVeiculo passes
                // credentials only.
                retornoWS = this.TransmitirConsultarVeiculo(pConfiguracao, pVeiculo);
            }
            catch (Exception ex)
            {
                //Ocorreu erro 
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }

            //Gravar XML ao Consultar Veiculo
            if (pSequenciaGerenciamentoRisco != 0)
            {
                // With sequence 0 the lookup leaves no record in any table or file.
                this.GravarXMLConsultaVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, retornoWS, pCodigoUsuario);
            }

            //Processar retorno
            try
            {
                return this.ProcessarRetornoConsultarVeiculo(pVeiculo, retornoWS);
            }
            catch (Exception ex)
            {
                //Ocorreu erro 
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }
        }

        /// <summary>
        /// Public and without a catch. getVeiculo takes the same argument order as getMotorista:
        /// client code, numeric user, password. The vehicle value is accepted but never sent.
        /// </summary>
        public VeiculoResponse TransmitirConsultarVeiculo(Configuracao pConfiguracao, string pVeiculo)
        {
            VeiculoResponse retornoWS = null;
            using (Atlas ws = new Atlas())
            {
                ws.Url = pConfiguracao.LoginWS.URL;

                retornoWS = ws.getVeiculo(
                    pConfiguracao.LoginWS.CodigoCliente,
                    Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                    pConfiguracao.LoginWS.Senha
                    );
            }
            return retornoWS;
        }



        /// <summary>
        /// Argument order is user, password, client code, payload, the same as the driver send.
        /// Exceptions propagate to CadastrarVeiculo.
        /// </summary>
        public SendVeiculoResponse TransmitirCadastroVeiculo(Configuracao pConfiguracao, parametrosVeiculo pCadastroVeiculo)
        {
            SendVeiculoResponse retornoWS = null;
            using (Atlas ws = new Atlas())
            {
                ws.Url = pConfiguracao.LoginWS.URL;

                retornoWS = ws.sendVeiculo(
                    Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                    pConfiguracao.LoginWS.Senha,
                    pConfiguracao.LoginWS.CodigoCliente,
                    pCadastroVeiculo);
            }
            return retornoWS;
        }


        /// <summary>
        /// Same mapping as the driver registration: a null reply or any code other than 200 gives
        /// Falha, and EfetuarPesquisa is always false.
        /// </summary>
        private RetornoWSVeiculo ProcessarRetornoCadastrarVeiculo(SendVeiculoResponse pRetornoWS)
        {
            RetornoWSVeiculo retorno = new RetornoWSVeiculo();

            retorno.EfetuarPesquisa = false;
            if (pRetornoWS == null)
            {
                //Erro na Integracao
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice.";
            }
            else
            {
                if (pRetornoWS.responseCode == 200)
                {
                    //Sucesso
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    retorno.Mensagem = "Arquivo enviado com sucesso!";
                }
                else
                {
                    //Rejeitado pela corretora GR
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    retorno.Mensagem = string.Format("Rejeitado pela gerenciadora de risco. Código: {0}, Mensagem: {1}", pRetornoWS.responseCode, pRetornoWS.responseMessage);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Success requires code 200, a non-null dados list and an item whose placa equals
        /// pVeiculo. Both not-found cases return the text "Motorista não encontrado." used by the
        /// driver lookup.
        /// </summary>
        private RetornoWSVeiculo ProcessarRetornoConsultarVeiculo(string pVeiculo, VeiculoResponse pRetornoWS)
        {
            RetornoWSVeiculo retorno = new RetornoWSVeiculo();

            retorno.EfetuarPesquisa = false;
            if (pRetornoWS == null)
            {
                //Erro na Integracao
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice.";
            }
            else
            {
                #region Verifica o Código de Retorno

                if (pRetornoWS.responseCode == 200)
                {
                    //Sucesso
                    //Verifica se tem dados
                    if (pRetornoWS.dados != null)
                    {
                        //Valida se existe o veiculo na lista
                        WS.SolriRa.V2.AtlasConnect.Veiculo motorista = pRetornoWS.dados.ToList().Where(x => x.placa == pVeiculo).FirstOrDefault();
                        // Exact string equality on placa, so case, spaces and hyphens must match
                        // the service's form. For example, "ABC1D23" does not match "ABC-1D23".
                        if (motorista != null)
                        {
                            retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                            retorno.Mensagem = "Arquivo enviado com sucesso!";
                        }
                        else
                        {
                            //Rejeitado pela corretora GR
                            retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                            retorno.Mensagem = "Motorista não encontrado.";
                        }
                    }
                    else
                    {
                        //Rejeitado pela corretora GR
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = "Motorista não encontrado.";
                    }
                }
                else
                {
                    //Rejeitado pela corretora GR
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    retorno.Mensagem = string.Format("Rejeitado pela gerenciadora de risco. Código: {0}, Mensagem: {1}", pRetornoWS.responseCode, pRetornoWS.responseMessage);
                }

                #endregion
            }
            return retorno;
        }

        /// <summary>
        /// Vehicle counterpart of GravarXMLMotorista, using operation EnvioCadastroVeiculo and the
        /// vehicle value as complement. Unlike the driver version, the detail message line below
        /// has no try of its own.
        /// </summary>
        private void GravarXMLVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, parametrosVeiculo pCadastroVeiculo, SendVeiculoResponse pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                XmlDocument xmlCadastroVeiculo = null;
                XmlDocument xmlRetorno = null;
                string cMensagemRetornoDetalhada = null;

                //Serializar solicitacao
                if (pCadastroVeiculo != null)
                {
                    try
                    {
                        // A failed serialization leaves the request column null and is not logged.
                        xmlCadastroVeiculo = Serializacao.Serialize(pCadastroVeiculo);
                    }
                    catch
                    { }
                }

                //Serializar retorno
                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch
                    { }
                    // If reading the response fields throws here, the outer catch logs it and none
                    // of the database or file saves below run.
                    cMensagemRetornoDetalhada += string.Format("Código Status: {0}, Mensagem: {1}", pRetornoWS.responseCode.ToString(), pRetornoWS.responseMessage);
                }

                string cComplementoArquivo = "";

                if (pSequenciaGerenciamentoRisco != 0)
                {
                    // For example, sequence 1500 and plate "ABC1D23" give "1500_ABC1D23", and the
                    // trip-linked row for that plate is updated on repeat calls.
                    cComplementoArquivo = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;

                    this.SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.EnvioCadastroVeiculo, pComplemento, (xmlCadastroVeiculo != null ? xmlCadastroVeiculo.OuterXml : null), (xmlRetorno != null ? xmlRetorno.OuterXml : null), cMensagemRetornoDetalhada);
                }
                else
                {
                    // The per-company name ends in HHmmss, so two calls for the same vehicle
                    // within one second share a file name.
                    cComplementoArquivo = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + System.DateTime.Now.ToString("HHmmss");

                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Types.SolriRa.Enums.Operacao.EnvioCadastroVeiculo, pComplemento, (xmlCadastroVeiculo != null ? xmlCadastroVeiculo.OuterXml : null), (xmlRetorno != null ? xmlRetorno.OuterXml : null), cMensagemRetornoDetalhada, pCodigoUsuario);
                }

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Informacao);

                // As with drivers, only the request XML goes to the file; the response is stored
                // only in the database.
                this.SaveXml("CadastrarVeiculo", cComplementoArquivo, (xmlCadastroVeiculo != null ? xmlCadastroVeiculo.OuterXml : null), null);
            }
            catch (Exception ex)
            {
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Records a vehicle lookup with only the response side filled. It shares the
        /// EnvioCadastroVeiculo key with the registration recorder, so for the same trip and plate
        /// it updates the same row.
        /// </summary>
        private void GravarXMLConsultaVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, VeiculoResponse pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                XmlDocument xmlCadastroVeiculo = null;
                XmlDocument xmlRetorno = null;
                string cMensagemRetornoDetalhada = null;

                //Serializar retorno
                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch
                    { }
                    // Not wrapped in its own try; a failure here ends the whole recording through
                    // the outer catch.
                    cMensagemRetornoDetalhada += string.Format("Código Status: {0}, Mensagem: {1}", pRetornoWS.responseCode.ToString(), pRetornoWS.responseMessage);
                }

                string cComplementoArquivo = "";

                // ConsultarVeiculo calls this only with a non-zero sequence, which routes it to
                // SaveXmlBD.
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    cComplementoArquivo = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;

                    this.SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.EnvioCadastroVeiculo, pComplemento, (xmlCadastroVeiculo != null ? xmlCadastroVeiculo.OuterXml : null), (xmlRetorno != null ? xmlRetorno.OuterXml : null), cMensagemRetornoDetalhada);
                }
                else
                {
                    cComplementoArquivo = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + System.DateTime.Now.ToString("HHmmss");

                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Types.SolriRa.Enums.Operacao.EnvioCadastroVeiculo, pComplemento, (xmlCadastroVeiculo != null ? xmlCadastroVeiculo.OuterXml : null), (xmlRetorno != null ? xmlRetorno.OuterXml : null), cMensagemRetornoDetalhada, pCodigoUsuario);
                }

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Informacao);

                // The file is named ConsultarStatusVeiculo plus the suffix.
                this.SaveXml("ConsultarStatusVeiculo", cComplementoArquivo, (xmlCadastroVeiculo != null ? xmlCadastroVeiculo.OuterXml : null), null);
            }
            catch (Exception ex)
            {
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
            }
        }

        #endregion

        #region Cancelar Viagem

        /// <summary>
        /// Cancelar a viagem no sistema do AtlasConnect
        /// </summary>
        /// <param name="pConfiguracao">Objeto de configuracao da integracao</param>
        /// <param name="pSequenciaGR">Sequencia do Gerenciamento de Risco</param>
        /// <param name="pJustificativa">Justificativa de cancelamento</param>
        /// <returns>Retorno do cancelamento da viagem</returns>
        public RetornoWSDrateVio CancelarViagem(Configuracao pConfiguracao, long pSequenciaGR = 0, string pJustificativa = "")
        {
            // Result of the cancellation; it is filled in only on error paths or by
            // ProcessarRetornoCancelaViagem.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            cancelaSmResponse retornoWS = null;

            GerenciamentoRiscoSelectRetorno gerenciamentoRiscoSelect = null;
            // Built here mainly so the request can be serialized into the XML record. The web call
            // itself receives only two of its fields.
            CancelaSM cancelaRequest = new CancelaSM();

            // The default of 0 is passed to SelectGerenciamentoRisco unchanged. At save time,
            // SaveXmlBD skips sequence 0, but the file is still written.
            long cSequenciaGerenciamentoRisco = pSequenciaGR;

            #region Obtem os dados do gerenciamento de risco

            try
            {
                // The trip record supplies the operation code and the SM number needed to cancel.
                // Any failure while loading it returns Falha before anything is sent.
                gerenciamentoRiscoSelect = new DrateVio.Virtual.BLL.GerenciamentoRisco(this.conexao).SelectGerenciamentoRisco(cSequenciaGerenciamentoRisco);
            }
            catch (Exception ex)
            {
                //Ocorreu erro 
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }
            #endregion

            //Carregando objeto de envio
            cancelaRequest.cod_cliente = pConfiguracao.LoginWS.CodigoCliente;
            // The same numeric-user conversion as in the transmit helpers. It runs outside any
            // try, so a non-numeric user throws to the caller of CancelarViagem.
            cancelaRequest.cod_usuario = Convert.ToInt32(pConfiguracao.LoginWS.Usuario);
            cancelaRequest.senha_usuario = pConfiguracao.LoginWS.Senha;

            int iCodigoCancelamento;
            // CodigoProcedimentoEmbarque is used as the operation code only when it parses as an
            // Int32. Otherwise cod_operacao keeps the value new CancelaSM() gave it.
            if (Int32.TryParse(gerenciamentoRiscoSelect.CodigoProcedimentoEmbarque, out iCodigoCancelamento))
            {
                cancelaRequest.cod_operacao = iCodigoCancelamento;
            }

            int nCodigoMembarque;
            // For example, NumeroGerenciamentoRisco "4488" sets cod_sm to 4488. An empty or
            // non-numeric value leaves cod_sm unset, and that unset value is then sent.
            if (Int32.TryParse(gerenciamentoRiscoSelect.NumeroGerenciamentoRisco, out nCodigoMembarque))
            {
                cancelaRequest.cod_sm = nCodigoMembarque;
            }

            // "P" only for Ambiente.Producao; every other environment is sent as "H".
            // TransmitirCancelaViagem derives the same flag again on its own.
            cancelaRequest.prod_homolog = pConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao ? "P" : "H";

            #region Transmite o envio

            try
            {
                // Only cod_operacao and cod_sm travel from the request object; credentials and
                // environment are rebuilt inside TransmitirCancelaViagem from the configuration.
                retornoWS = this.TransmitirCancelaViagem(pConfiguracao, cancelaRequest.cod_operacao, cancelaRequest.cod_sm);
            }
            catch (Exception ex)
            {
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                // Stores the request with a null response so the attempted cancel is on record
                // before Falha is returned.
                this.GravarXMLCancelaSM(cSequenciaGerenciamentoRisco, cancelaRequest, null);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }
            #endregion

            #region Grava o XML
            // Runs before mapping, so the stored record reflects the raw reply even if mapping
            // later throws.
            this.GravarXMLCancelaSM(cSequenciaGerenciamentoRisco, cancelaRequest, retornoWS);
            #endregion

            #region Processa o retorno

            try
            {
                // The third argument is null here; ProcessarRetornoCancelaViagem does not read it.
                return ProcessarRetornoCancelaViagem(retornoWS, gerenciamentoRiscoSelect, null);
            }
            catch (Exception ex)
            {
                //Ocorreu erro 
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }
            #endregion
        }

        /// <summary>
        /// On code 200 it returns Sucesso and marks the trip Cancelado through
        /// GravarRetornoGerenciadoraRisco, with an empty number and 0. A non-200 reply returns
        /// Falha and leaves the trip's stored status unchanged, unlike
        /// ProcessarRetornoEnviarViagem, which writes an Erro status.
        /// </summary>
        public RetornoWSDrateVio ProcessarRetornoCancelaViagem(cancelaSmResponse pRetornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, List<string> pMensagemAdicional)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            if (pRetornoWS == null)
            {
                //Erro na Integracao
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice.";
            }
            else
            {
                if (pRetornoWS.responseCode == 200)
                {
                    //Sucesso
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    // The service's own text is shown to the user when present; the generic
                    // message is used only when it is null or empty.
                    if (string.IsNullOrEmpty(pRetornoWS.responseMessage))
                    {
                        retorno.Mensagem = "Arquivo enviado com sucesso!";
                    }
                    else
                    {
                        retorno.Mensagem = (pRetornoWS.responseMessage);
                    }

                    // If this status write throws, CancelarViagem's catch reports Falha even
                    // though the service accepted the cancel. pGerenciamentoRiscoSelect must be
                    // non-null on this path.
                    BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(this.conexao,
                     pGerenciamentoRiscoSelect.Sequencia,
                     "",
                     0,
                     DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Cancelado, "Cancelado com sucesso.", "", "", false);

                }
                else
                {
                    // For example, code 404 with message "x" gives "Rejeitado pela gerenciadora de
                    // risco: Código 404, Mensagem x.".
                    string cMensagemRetorno = string.Format("Código {0}, Mensagem {1}.", pRetornoWS.responseCode, pRetornoWS.responseMessage);

                    //Rejeitado pela corretora GR
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRetorno;
                }
            }
            return retorno;
        }






        /// <summary>
        /// Consumo do webservice do cancelamento da viagem.
        /// </summary>
        /// <param name="pConfiguracao"></param>
        /// <param name="pCodigoOperacao"></param>
        /// <param name="pCodigoSM"></param>
        /// <returns></returns>
        private cancelaSmResponse TransmitirCancelaViagem(Configuracao pConfiguracao, int pCodigoOperacao, int pCodigoSM)
        {
            // Argument order for cancelaSm is client code, numeric user, password, operation, SM
            // number, environment flag. No catch, so faults reach CancelarViagem.
            cancelaSmResponse retornoWS = null;
            using (Atlas ws = new Atlas())
            {
                ws.Url = pConfiguracao.LoginWS.URL;

                // Same rule as the request field in CancelarViagem: "P" for Producao, "H"
                // otherwise.
                string ambiente = pConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao ? "P" : "H";

                retornoWS = ws.cancelaSm
                (
                        pConfiguracao.LoginWS.CodigoCliente,
                        Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                        pConfiguracao.LoginWS.Senha,
                        pCodigoOperacao,
                        pCodigoSM,
                        ambiente
                    );
            }
            return retornoWS;
        }



        /// <summary>
        /// Records a cancel attempt. It always targets the trip-linked table with operation
        /// EnvioBuscarCancelaSM and complement "GerenciamentoRisco", and has no per-company
        /// fallback. The outer catch only logs, so the cancel flow is never interrupted by storage
        /// errors.
        /// </summary>
        private void GravarXMLCancelaSM(long pSequenciaGerenciamentoRisco, CancelaSM pSendCancelaSM, cancelaSmResponse pRetornoWS)
        {
            try
            {
                XmlDocument xmlSendCancelaSM = null;
                XmlDocument xmlRetornoWS = null;
                string cMensagemRetornoDetalhada = null;

                //Serializar SendCancelaSM
                if (pSendCancelaSM != null)
                {
                    try
                    {
                        // A serialization failure leaves the request side null and is silently
                        // ignored.
                        xmlSendCancelaSM = Serializacao.Serialize(pSendCancelaSM);
                    }
                    catch
                    { }
                }

                //Serializar Retorno WS
                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlRetornoWS = Serializacao.Serialize(pRetornoWS);
                    }
                    catch
                    { }

                    try
                    {
                        // The prefix records whether the service accepted the call: "Return:" for
                        // 200, "Error:" for anything else, followed by the code and message.
                        if (pRetornoWS.responseCode == 200)
                        {
                            cMensagemRetornoDetalhada = string.Format("Return: Código {0}, Mensagem {1}.", pRetornoWS.responseCode, pRetornoWS.responseMessage);
                        }
                        else
                        {
                            cMensagemRetornoDetalhada = string.Format("Error: Código {0}, Mensagem {1}.", pRetornoWS.responseCode, pRetornoWS.responseMessage);
                        }
                    }
                    catch
                    { }
                }


                // This key matches the one GravarXMLSendSM uses, so for one trip the cancel record
                // updates the row the send wrote. With sequence 0, SaveXmlBD returns without
                // saving.
                SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.EnvioBuscarCancelaSM, "GerenciamentoRisco", (xmlSendCancelaSM != null ? xmlSendCancelaSM.OuterXml : null), (xmlRetornoWS != null ? xmlRetornoWS.OuterXml : null), cMensagemRetornoDetalhada);

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Informacao);

                // Unlike the driver and vehicle recorders, the file here receives both request and
                // response XML, named by the sequence alone, for example "1500".
                SaveXml("CancelaSM", pSequenciaGerenciamentoRisco.ToString(), (xmlSendCancelaSM != null ? xmlSendCancelaSM.OuterXml : null), (xmlRetornoWS != null ? xmlRetornoWS.OuterXml : null));
            }
            catch (Exception ex)
            {
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
            }
        }




        #endregion


        /// <summary>
        /// The connection is the only dependency. Every operation reads and writes through it, so
        /// it must be open and usable for the lifetime of the instance.
        /// </summary>
        public AtlasConnect(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }





        #region Serviços gerais

        /// <summary>
        /// Enviar o viagem ao AtlasConnect
        /// </summary>
        /// <param name="pDUVList">DUVs que serao enviadas</param>
        /// <returns>Retorno do envio da viagem</returns>
        public RetornoWSDrateVio EnviarViagem(List<DUVResumido> pDUVList)
        {
            // Sends a trip. It loads the trip record and its configuration, registers the driver
            // and the vehicles, builds the SM payload, transmits it, records the XML and maps the
            // reply. Registration problems do not stop the trip; they are only collected in
            // mensagemAdicional.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            SendSmResponse retornoWS = null;

            GerenciamentoRiscoSelectRetorno gerenciamentoRiscoSelect = null;
            Configuracao configuracaoIntegracao = null;
            parametrosSM request = null;

            // Collects one labelled line per failed registration, for example "[CADASTRO
            // MOTORISTA]: <message>". It is passed to the reply mapping at the end.
            List<string> mensagemAdicional = new List<string>();

            long cSequenciaGR = 0;

            #region Obtem os dados do gerenciamento de risco
            try
            {
                // Only the first DUV's SequenciaGR is used; the rest of the list is not read. An
                // empty list makes FirstOrDefault return null, the property access throws, and the
                // catch returns Falha with that message.
                cSequenciaGR = pDUVList.FirstOrDefault().SequenciaGR;

                gerenciamentoRiscoSelect = new DrateVio.Virtual.BLL.GerenciamentoRisco(this.conexao).SelectGerenciamentoRisco(cSequenciaGR);

                // The configuration is looked up from the trip sequence, not given by the caller,
                // so credentials and endpoint follow the trip's risk manager.
                configuracaoIntegracao = BLL.SolriRa.SolriRa.ObterConfiguracao(this.conexao, cSequenciaGR);
            }
            catch (Exception ex)
            {
                //Ocorreu erro 
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }
            #endregion

            #region Verifica se os veiculos precisa ser cadastrado

            // Everything in this block is best-effort. A failed registration adds a message, and
            // an exception is only logged. In both cases execution continues to build and send the
            // trip.
            try
            {
                #region Cadastra o motorista
                // Registers the driver by MotoristaCpf. The trip sequence is non-zero here in
                // normal use, so the XML goes to the trip-linked table keyed by the CPF.
                RetornoWSMotorista retornoMotorista = this.ConsultarCadastrarMotorista(configuracaoIntegracao,
                    gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                    gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                    gerenciamentoRiscoSelect.IdGerenciadoraRisco,
                    cSequenciaGR,
                    gerenciamentoRiscoSelect.MotoristaCpf,
                    gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                //Valida o retorno do motorista
                if (retornoMotorista.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                {
                    // The registration result's message is kept with a label so the source of each
                    // problem stays identifiable.
                    mensagemAdicional.Add("[CADASTRO MOTORISTA]: " + retornoMotorista.Mensagem);
                }
                #endregion

                #region Cadastra o Veiculo Cavalo
                // The main vehicle is always registered, even when Veiculo is empty. Only the
                // three trailers are skipped when their plate is null or empty.
                RetornoWSVeiculo retornoCavalo = this.ConsultarCadastrarVeiculo(configuracaoIntegracao,
                    gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                    gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                    gerenciamentoRiscoSelect.IdGerenciadoraRisco,
                    cSequenciaGR,
                    gerenciamentoRiscoSelect.Veiculo,
                    gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                //Valida o retorno do veiculo
                if (retornoCavalo.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                {
                    mensagemAdicional.Add("[CADASTRO VEÍCULO CAVALO]: " + retornoCavalo.Mensagem);
                }
                #endregion

                #region Cadastra o Veiculo Carreta 1
                // A trailer with a null or empty plate is skipped entirely, so no registration
                // call and no XML record are made for it.
                if (!string.IsNullOrEmpty(gerenciamentoRiscoSelect.Carreta1))
                {
                    RetornoWSVeiculo retornoCarreta1 = this.ConsultarCadastrarVeiculo(configuracaoIntegracao,
                    gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                    gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                    gerenciamentoRiscoSelect.IdGerenciadoraRisco,
                    cSequenciaGR,
                    gerenciamentoRiscoSelect.Carreta1,
                    gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                    //Valida o retorno do veiculo
                    if (retornoCarreta1.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                    {
                        mensagemAdicional.Add("[CADASTRO VEÍCULO CARRETA1]: " + retornoCarreta1.Mensagem);
                    }
                }
                #endregion
                #region Cadastra o Veiculo Carreta 2
                if (!string.IsNullOrEmpty(gerenciamentoRiscoSelect.Carreta2))
                {
                    RetornoWSVeiculo retornoCarreta2 = this.ConsultarCadastrarVeiculo(configuracaoIntegracao,
                    gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                    gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                    gerenciamentoRiscoSelect.IdGerenciadoraRisco,
                    cSequenciaGR,
                    gerenciamentoRiscoSelect.Carreta2,
                    gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                    //Valida o retorno do veiculo
                    if (retornoCarreta2.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                    {
                        mensagemAdicional.Add("[CADASTRO VEÍCULO CARRETA2]: " + retornoCarreta2.Mensagem);
                    }
                }
                #endregion

                #region Cadastra o Veiculo Carreta 3
                if (!string.IsNullOrEmpty(gerenciamentoRiscoSelect.Carreta3))
                {
                    RetornoWSVeiculo retornoCarreta3 = this.ConsultarCadastrarVeiculo(configuracaoIntegracao,
                    gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                    gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                    gerenciamentoRiscoSelect.IdGerenciadoraRisco,
                    cSequenciaGR,
                    gerenciamentoRiscoSelect.Carreta3,
                    gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                    //Valida o retorno do veiculo
                    if (retornoCarreta3.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                    {
                        mensagemAdicional.Add("[CADASTRO VEÍCULO CARRETA3]: " + retornoCarreta3.Mensagem);
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                //Ocorreu erro 
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                // No return here: after a registration-stage exception the method goes on to build
                // the payload, which may then fail on its own and return Falha below.
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
            }

            #endregion

            #region Monta o objeto de envio

            try
            {
                // The builder gets the trip record and configuration loaded above. If either of
                // them is null, the builder's failure becomes the Falha returned here.
                Services.SolriRa.AtlasConnectXml.SendSM RiscoX = new Services.SolriRa.AtlasConnectXml.SendSM(this.conexao);
                request = RiscoX.GerarSendSM(configuracaoIntegracao, gerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                //Ocorreu erro 
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }
            #endregion

            #region Envia ao webservice o comando

            try
            {
                // A transport fault is caught below. A reply with an error code comes back
                // normally and is mapped by ProcessarRetornoEnviarViagem.
                retornoWS = this.TransmitirViagem(configuracaoIntegracao, request);
            }
            catch (Exception ex)
            {
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);

                // The payload is recorded with a null response before Falha is returned, so the
                // attempted send is kept.
                this.GravarXMLSendSM(cSequenciaGR, request, null);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }
            #endregion

            #region Grava o XML
            // The record is stored before mapping, so a failure in the status update below still
            // leaves the request and reply on file.
            this.GravarXMLSendSM(cSequenciaGR, request, retornoWS);
            #endregion

            #region Processa o retorno

            try
            {
                // The trip record is passed so the mapping can update that trip's stored status.
                return ProcessarRetornoEnviarViagem(retornoWS, gerenciamentoRiscoSelect, mensagemAdicional);
            }
            catch (Exception ex)
            {
                //Ocorreu erro 
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagem = string.Format("{0}", cMessage);
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);
                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagem;
                return retorno;
            }
            #endregion
        }

        /// <summary>
        /// On code 200 it returns Sucesso, pulls the SM number out of responseMessage, and stores
        /// the trip as Autorizado with that number. On any other code it returns Falha and stores
        /// the trip as Erro with the code and message. A null reply returns Falha without touching
        /// the trip's status.
        /// </summary>
        public RetornoWSDrateVio ProcessarRetornoEnviarViagem(SendSmResponse pRetornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, List<string> pMensagemAdicional)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            if (pRetornoWS == null)
            {
                //Erro na Integracao
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice.";
            }
            else
            {
                if (pRetornoWS.responseCode == 200)
                {
                    //Sucesso
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    // The service text is preferred as the user message; the generic success text
                    // appears only when the service sends none.
                    if (string.IsNullOrEmpty(pRetornoWS.responseMessage))
                    {
                        retorno.Mensagem = "Arquivo enviado com sucesso!";
                    }
                    else
                    {
                        retorno.Mensagem = (pRetornoWS.responseMessage);
                    }

                    //Buscando o numero do SM
                    //Exemplo 
                    //responseMessage: "Transação Efetuada com sucesso! SM 4488    #Motorista não existe PConexão Realizada com Sucesso!",
                    string NumeroGR = null;
                    // Case-sensitive "SM", then an optional single space, then digits. For
                    // example, "Transação Efetuada com sucesso! SM 4488 #…" gives "4488", and
                    // "SM4488" does too. "sm 4488" and "SM  4488" with two spaces give no match.
                    string pattern = @"SM ?([0-9]+)";
                    // When the status is 200 but responseMessage is null, it is matched as an
                    // empty string, so no number is found and the trip is still stored.
                    Match m = Regex.Match(pRetornoWS.responseMessage ?? string.Empty, pattern);
                    if (m.Success)
                    {
                        // Group 1 is the digit run only; Regex.Match returns the first occurrence,
                        // so a later "SM 99" in the same text is ignored.
                        NumeroGR = m.Groups[1].Value;
                    }


                    // NumeroGR is passed as null when nothing matched. The trip is still marked
                    // Autorizado with whatever the status writer does with a null number.
                    BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(this.conexao,
                         pGerenciamentoRiscoSelect.Sequencia,
                         NumeroGR,
                         0,
                            DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Autorizado, "Autorizado com sucesso.", "", "", false);

                }
                else
                {
                    // The same text is both shown to the caller, after the "Rejeitado…" prefix,
                    // and stored as the trip's error detail.
                    string cMensagemRetorno = string.Format("Código {0}, Mensagem {1}.", pRetornoWS.responseCode, pRetornoWS.responseMessage);

                    //Rejeitado pela corretora GR
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRetorno;

                    // Unlike the cancel mapping, a rejection here updates the trip's status to
                    // Erro. An exception in this call turns the result into Falha through
                    // EnviarViagem's catch.
                    BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(this.conexao,
                     pGerenciamentoRiscoSelect.Sequencia,
                     "",
                     0,
                     DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Erro, cMensagemRetorno, "", "", false);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Argument order for sendSm is user, password, client code, payload, matching the driver
        /// and vehicle sends. No catch, so faults reach EnviarViagem.
        /// </summary>
        private SendSmResponse TransmitirViagem(Configuracao pConfiguracao, parametrosSM pSendSM)
        {
            SendSmResponse retornoWS = null;
            using (Atlas ws = new Atlas())
            {
                ws.Url = pConfiguracao.LoginWS.URL;

                retornoWS = ws.sendSm(
                Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                pConfiguracao.LoginWS.Senha,
                pConfiguracao.LoginWS.CodigoCliente,
                pSendSM
                );
            }
            return retornoWS;
        }

        /// <summary>
        /// Writes request and response XML to disk through FileSystemHelper. The service name comes
        /// from TipoIntegracao.SolriRa, the partner is fixed as "ATLASCONNECT", and the file name
        /// uses the given operation name and suffix. Any exception propagates to the calling
        /// GravarXML method, which logs it.
        /// </summary>
        private void SaveXml(string pNomeServico, string pComplementoNome, string pXmlEnvio, string pXmlRetorno)
        {
            FileSystemHelper fileSystemHelper = new FileSystemHelper();
            fileSystemHelper.DirectoryStyle = DrateVio.Virtual.Util.Enums.DirectoryStyle.Default;
            fileSystemHelper.ServiceName = DrateVio.Virtual.Services.Shared.Enums.TipoIntegracao.SolriRa.ToString();
            fileSystemHelper.PartnerName = "ATLASCONNECT";
            fileSystemHelper.PartnerServiceName = pNomeServico;

            // A null XML argument is passed through as null; each recorder decides which side to
            // supply.
            fileSystemHelper.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);

            fileSystemHelper.Dispose();
        }

        /// <summary>
        /// Upserts one row per (trip sequence, operation, complement). An existing row has its XML,
        /// detail message and DtAlt replaced; otherwise a new row is inserted with DtInc. Empty
        /// strings are stored as null. An update with a null side overwrites any XML stored there
        /// earlier.
        /// </summary>
        private void SaveXmlBD(long pSequenciaGR, Types.SolriRa.Enums.Operacao pOperacao, string pComplemento, string pXmlEnvio, string pXmlRetorno, string cMensagemRetornoDetalhada = null)
        {
            // Sequence 0 means the call is not tied to a trip, and nothing is stored here. The
            // driver and vehicle recorders send those calls to SaveXmlBDGRRETWS instead.
            if (pSequenciaGR == 0)
            {
                return;
            }

            BLL.GerenciamentoRisco_Xml bllGerenciamentoRisco_Xml = new BLL.GerenciamentoRisco_Xml();
            Types.GerenciamentoRisco_Xml objGerenciamentoRisco_Xml = new Types.GerenciamentoRisco_Xml();

            // The code expects an object back even when no row exists and treats Sequencia > 0 as
            // meaning the row is already there. The object created on the previous line is
            // replaced by this result.
            objGerenciamentoRisco_Xml = bllGerenciamentoRisco_Xml.Select(pSequenciaGR, (int)pOperacao, pComplemento);

            if (objGerenciamentoRisco_Xml.Sequencia > 0)
            {
                objGerenciamentoRisco_Xml.XmlEnvio = string.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
                objGerenciamentoRisco_Xml.XmlRetorno = string.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
                objGerenciamentoRisco_Xml.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                objGerenciamentoRisco_Xml.DtAlt = DateTime.Now;

                bllGerenciamentoRisco_Xml.Update(objGerenciamentoRisco_Xml);
            }
            else
            {
                // On insert, the key fields are set from the arguments, since the object returned
                // by Select may not carry them.
                objGerenciamentoRisco_Xml.Sequencia = pSequenciaGR;
                objGerenciamentoRisco_Xml.Operacao = (int)pOperacao;
                objGerenciamentoRisco_Xml.Complemento = pComplemento;

                objGerenciamentoRisco_Xml.XmlEnvio = string.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
                objGerenciamentoRisco_Xml.XmlRetorno = string.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
                objGerenciamentoRisco_Xml.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                objGerenciamentoRisco_Xml.DtInc = DateTime.Now;
                bllGerenciamentoRisco_Xml.Insert(objGerenciamentoRisco_Xml);
            }
        }

        /// <summary>
        /// Log table for calls not tied to a trip. Every call inserts a new row with an id from
        /// GeraSequencia, so repeats are never merged, unlike SaveXmlBD. It also stores the user
        /// code.
        /// </summary>
        private void SaveXmlBDGRRETWS(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, Types.SolriRa.Enums.Operacao pOperacao, string pComplemento, string pXmlEnvio, string pXmlRetorno, string cMensagemRetornoDetalhada, int pCodigoUsuario)
        {
            BLL.GerenciadoraRisco_Retornows bllGerenciamentoRisco_Xml = new BLL.GerenciadoraRisco_Retornows(this.conexao);
            Types.GerenciadoraRisco_Retornows objGerenciamentoRisco_Xml = new Types.GerenciadoraRisco_Retornows();
            // The id is taken before the other fields are filled; if the insert fails, that
            // sequence value is not reused by this code.
            objGerenciamentoRisco_Xml.id = bllGerenciamentoRisco_Xml.GeraSequencia();
            objGerenciamentoRisco_Xml.Grupo = pGrupo;
            objGerenciamentoRisco_Xml.Empresa = pEmpresa;
            objGerenciamentoRisco_Xml.idGerenciadoraRisco = pIdGerenciadoraRisco;

            objGerenciamentoRisco_Xml.Operacao = (int)pOperacao;
            objGerenciamentoRisco_Xml.XmlEnvio = string.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
            objGerenciamentoRisco_Xml.XmlRetorno = string.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
            objGerenciamentoRisco_Xml.MensagemRetornodetalhada = cMensagemRetornoDetalhada;
            objGerenciamentoRisco_Xml.Complemento = pComplemento;
            objGerenciamentoRisco_Xml.CodigoUsuario = pCodigoUsuario;

            objGerenciamentoRisco_Xml.DtInc = DateTime.Now;
            bllGerenciamentoRisco_Xml.Insert(objGerenciamentoRisco_Xml);
        }

        /// <summary>
        /// Records a trip send. Like the cancel recorder, it always uses operation
        /// EnvioBuscarCancelaSM and complement "GerenciamentoRisco" in the trip-linked table,
        /// writes both XML sides to a file named by the sequence, and swallows every error after
        /// logging it.
        /// </summary>
        private void GravarXMLSendSM(long pSequenciaGerenciamentoRisco, parametrosSM pSendSM, SendSmResponse pRetornoWS)
        {
            try
            {
                XmlDocument xmlSendSM = null;
                XmlDocument xmlRetornoWS = null;
                string cMensagemRetornoDetalhada = null;

                //Serializar SendSM
                if (pSendSM != null)
                {
                    try
                    {
                        xmlSendSM = Serializacao.Serialize(pSendSM);
                    }
                    catch
                    { }
                }

                //Serializar Retorno WS
                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlRetornoWS = Serializacao.Serialize(pRetornoWS);
                    }
                    catch
                    { }

                    try
                    {
                        // "Return:" for code 200, "Error:" otherwise, so the stored detail shows
                        // acceptance at a glance without opening the XML.
                        if (pRetornoWS.responseCode == 200)
                        {
                            cMensagemRetornoDetalhada = string.Format("Return: Código {0}, Mensagem {1}.", pRetornoWS.responseCode, pRetornoWS.responseMessage);
                        }
                        else
                        {
                            cMensagemRetornoDetalhada = string.Format("Error: Código {0}, Mensagem {1}.", pRetornoWS.responseCode, pRetornoWS.responseMessage);
                        }
                    }
                    catch
                    { }
                }


                // Same key as GravarXMLCancelaSM, so for a given trip the send and the cancel
                // share one row, and the later call updates it.
                SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.EnvioBuscarCancelaSM, "GerenciamentoRisco", (xmlSendSM != null ? xmlSendSM.OuterXml : null), (xmlRetornoWS != null ? xmlRetornoWS.OuterXml : null), cMensagemRetornoDetalhada);

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Informacao);

                // The file goes under the "SendSM" operation name with the sequence as its suffix,
                // for example "1500".
                SaveXml("SendSM", pSequenciaGerenciamentoRisco.ToString(), (xmlSendSM != null ? xmlSendSM.OuterXml : null), (xmlRetornoWS != null ? xmlRetornoWS.OuterXml : null));
            }
            catch (Exception ex)
            {
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemLog = string.Format(@"Message: {0}," + System.Environment.NewLine + " InnerException: {1}," + System.Environment.NewLine + " StackTrace: {2}", cMessage, cInnerException, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemLog, TipoMensagemLog.Erro);
            }
        }

        #endregion

        #region Importação

        /// <summary>
        /// Imports the service's project list. The lookup is keyed by group, company, external code
        /// and the literal 7. Only codes not yet stored are inserted: an existing row is changed in
        /// memory but not written back. Any exception ends the loop with Falha and ex.Message,
        /// without a log entry, and rows inserted before it stay.
        /// </summary>
        public RetornoWSDrateVio ImportarPGR(Configuracao pConfiguracao, int pGrupo, int pEmpresa)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            PgrResponse retornoWS = null;

            try
            {
                using (Atlas ws = new Atlas())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;

                    retornoWS = ws.getPgr(
                    pConfiguracao.LoginWS.CodigoCliente,
                    Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                    pConfiguracao.LoginWS.Senha
                    );
                }

                // A null reply skips both branches, so the result keeps whatever
                // RetornoWSDrateVio's constructor sets.
                if (retornoWS != null)
                {
                    if (retornoWS.responseCode != 200)
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = string.Format("Ocorreu erro ao consumir o webservice, código: {0}, mensagem: {1}.", retornoWS.responseCode, retornoWS.responseMessage);
                    }
                    else
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        if (retornoWS.dados != null)
                        {
                            foreach (var item in retornoWS.dados.ToList())
                            {
                                // The same literal 7 is used in the lookup and stored as
                                // idGerenciadoraRisco below, so the two must change together or
                                // existing rows are not found.
                                Types.GerenciadoraRisco_Projeto projeto = new BLL.GerenciadoraRisco_Projeto(this.conexao).SelectByPkGerenciadora(pGrupo, pEmpresa, item.codigo,7);

                                projeto.Grupo = pGrupo;
                                projeto.Empresa = pEmpresa;
                                projeto.CodigoExterno = item.codigo;
                                projeto.Descricao = item.nome;
                                projeto.idGerenciadoraRisco = 7;
                                
                                // An id of 0 or less means no stored row matched. Only then is a
                                // new id generated and the row inserted.
                                if (projeto.id <= 0)
                                {
                                    projeto.id = new BLL.GerenciadoraRisco_Projeto(this.conexao).GeraSequencia();
                                    projeto.DtInc = DateTime.Now;
                                    new BLL.GerenciadoraRisco_Projeto(this.conexao).Insert(projeto);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }

            return retorno;
        }

        /// <summary>
        /// Imports operation types. The lookup and the stored row use the external code and the
        /// literal 7 only, with no group or company, so the table is shared across companies. As
        /// with projects, existing rows are not updated.
        /// </summary>
        public RetornoWSDrateVio ImportarOperacao(Configuracao pConfiguracao, int pGrupo, int pEmpresa)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            OperacaoResponse retornoWS = null;

            try
            {
                using (Atlas ws = new Atlas())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;

                    retornoWS = ws.getOperacao(
                    pConfiguracao.LoginWS.CodigoCliente,
                    Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                    pConfiguracao.LoginWS.Senha
                    );
                }

                if (retornoWS != null)
                {
                    if (retornoWS.responseCode != 200)
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = string.Format("Ocorreu erro ao consumir o webservice, código: {0}, mensagem: {1}.", retornoWS.responseCode, retornoWS.responseMessage);
                    }
                    else
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        if (retornoWS.dados != null)
                        {
                            foreach (var item in retornoWS.dados.ToList())
                            {
                                Types.GerenciadoraRisco_TipoOperacao operacao = new BLL.GerenciadoraRisco_TipoOperacao(this.conexao).SelectByPkGerenciadora(item.codigo,7);

                                operacao.CodigoTipoOperacaoGerenciadoraRisco = item.codigo;
                                // The description comes from the item's razaosocial field, not
                                // from a nome field as in the other imports.
                                operacao.Descricao = item.razaosocial;
                                operacao.idGerenciadoraRisco = 7;

                                if (operacao.id <= 0)
                                {
                                    operacao.id = new BLL.GerenciadoraRisco_TipoOperacao(this.conexao).GeraSequencia();
                                    operacao.DtInc = DateTime.Now;
                                    new BLL.GerenciadoraRisco_TipoOperacao(this.conexao).Insert(operacao);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }

            return retorno;
        }

        /// <summary>
        /// Imports routes as a full upsert: a new code is inserted with DtInc, and an existing one
        /// has its description updated with DtAlt. The key is the external code plus the literal 7,
        /// with no group or company.
        /// </summary>
        public RetornoWSDrateVio ImportarRota(Configuracao pConfiguracao, int pGrupo, int pEmpresa)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            RotasResponse retornoWS = null;

            try
            {
                using (Atlas ws = new Atlas())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;

                    retornoWS = ws.getRotas(
                    pConfiguracao.LoginWS.CodigoCliente,
                    Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                    pConfiguracao.LoginWS.Senha
                    );
                }

                if (retornoWS != null)
                {
                    if (retornoWS.responseCode != 200)
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = string.Format("Ocorreu erro ao consumir o webservice, código: {0}, mensagem: {1}.", retornoWS.responseCode, retornoWS.responseMessage);
                    }
                    else
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        if (retornoWS.dados != null)
                        {
                            foreach (var item in retornoWS.dados.ToList())
                            {
                                // A route renamed at the service is picked up on the next import,
                                // because the existing row goes through Update.
                                Types.GerenciadoraRisco_Rota rota = new BLL.GerenciadoraRisco_Rota(this.conexao).SelectByPkGerenciadora( item.codigo, 7);

                                rota.CodigoRotaGerenciadora = item.codigo;
                                rota.Descricao = item.nome;
                                rota.idGerenciadoraRisco = 7;

                                if (rota.id <= 0)
                                {
                                    rota.id = new BLL.GerenciadoraRisco_Rota(this.conexao).GeraSequencia();
                                    rota.DtInc = DateTime.Now;
                                    new BLL.GerenciadoraRisco_Rota(this.conexao).Insert(rota);
                                }
                                else
                                {
                                    rota.DtAlt = DateTime.Now;
                                    new BLL.GerenciadoraRisco_Rota(this.conexao).Update(rota);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }

            return retorno;
        }

        /// <summary>
        /// Imports goods as products, keyed by codigo_mercadoria and the literal 7. New codes are
        /// inserted and existing ones have nome_mercadoria written back as the description.
        /// </summary>
        public RetornoWSDrateVio ImportarProdutos(Configuracao pConfiguracao, int pGrupo, int pEmpresa)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            MercadoriaResponse retornoWS = null;

            try
            {
                using (Atlas ws = new Atlas())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;

                    retornoWS = ws.getMercadoria(
                    pConfiguracao.LoginWS.CodigoCliente,
                    Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                    pConfiguracao.LoginWS.Senha
                    );
                }

                if (retornoWS != null)
                {
                    if (retornoWS.responseCode != 200)
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = string.Format("Ocorreu erro ao consumir o webservice, código: {0}, mensagem: {1}.", retornoWS.responseCode, retornoWS.responseMessage);
                    }
                    else
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        if (retornoWS.dados != null)
                        {
                            foreach (var item in retornoWS.dados.ToList())
                            {
                                Types.GerenciadoraRisco_Produto produto = new BLL.GerenciadoraRisco_Produto(this.conexao).SelectByPkGerenciadora(item.codigo_mercadoria,7);

                                produto.CodigoProdutoGerenciadora = item.codigo_mercadoria;
                                produto.Descricao = item.nome_mercadoria;
                                produto.idGerenciadoraRisco = 7;

                                if (produto.id <= 0)
                                {
                                    produto.id = new BLL.GerenciadoraRisco_Produto(this.conexao).GeraSequencia();
                                    produto.DtInc = DateTime.Now;
                                    new BLL.GerenciadoraRisco_Produto(this.conexao).Insert(produto);
                                }
                                else
                                {
                                    produto.DtAlt = DateTime.Now;
                                    new BLL.GerenciadoraRisco_Produto(this.conexao).Update(produto);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }

            return retorno;
        }

        #region Veiculos

        /// <summary>
        /// Imports vehicle types with the same upsert rule: insert when the code is new, otherwise
        /// update the description and DtAlt.
        /// </summary>
        public RetornoWSDrateVio ImportarTiposVeiculos(Configuracao pConfiguracao, int pGrupo, int pEmpresa)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            VeiculoTipoResponse retornoWS = null;

            try
            {
                using (Atlas ws = new Atlas())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;

                    retornoWS = ws.getVeiculoTipo(
                    pConfiguracao.LoginWS.CodigoCliente,
                    Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                    pConfiguracao.LoginWS.Senha
                    );
                }

                if (retornoWS != null)
                {
                    if (retornoWS.responseCode != 200)
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = string.Format("Ocorreu erro ao consumir o webservice, código: {0}, mensagem: {1}.", retornoWS.responseCode, retornoWS.responseMessage);
                    }
                    else
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        if (retornoWS.dados != null)
                        {
                            foreach (var item in retornoWS.dados.ToList())
                            {
                                Types.GerenciadoraRisco_TipoVeiculo tipoVeiculo = new BLL.GerenciadoraRisco_TipoVeiculo(this.conexao).SelectByPkGerenciadora(item.codigo,7);

                                tipoVeiculo.CodigoTipoVeiculoGerenciadora = item.codigo;
                                tipoVeiculo.Descricao = item.nome;
                                tipoVeiculo.idGerenciadoraRisco = 7;

                                if (tipoVeiculo.id <= 0)
                                {
                                    tipoVeiculo.id = new BLL.GerenciadoraRisco_TipoVeiculo(this.conexao).GeraSequencia();
                                    tipoVeiculo.DtInc = DateTime.Now;
                                    new BLL.GerenciadoraRisco_TipoVeiculo(this.conexao).Insert(tipoVeiculo);
                                }
                                else
                                {
                                    tipoVeiculo.DtAlt = DateTime.Now;
                                    new BLL.GerenciadoraRisco_TipoVeiculo(this.conexao).Update(tipoVeiculo);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }

            return retorno;
        }

        /// <summary>
        /// Imports vehicle brands with an upsert. After each brand is saved, it calls
        /// ImportarModelos for that brand's code, so a run with N brands makes N+1 web calls.
        /// </summary>
        public RetornoWSDrateVio ImportarMarcas(Configuracao pConfiguracao, int pGrupo, int pEmpresa)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            VeiculoMarcaResponse retornoWS = null;

            try
            {
                using (Atlas ws = new Atlas())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;

                    retornoWS = ws.getVeiculoMarca(
                    pConfiguracao.LoginWS.CodigoCliente,
                    Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                    pConfiguracao.LoginWS.Senha
                    );
                }

                if (retornoWS != null)
                {
                    if (retornoWS.responseCode != 200)
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = string.Format("Ocorreu erro ao consumir o webservice, código: {0}, mensagem: {1}.", retornoWS.responseCode, retornoWS.responseMessage);
                    }
                    else
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        if (retornoWS.dados != null)
                        {
                            foreach (var item in retornoWS.dados.ToList())
                            {
                                Types.GerenciadoraRisco_MarcaVeiculo marcaVeiculo = new BLL.GerenciadoraRisco_MarcaVeiculo(this.conexao).SelectByPkGerenciadora(item.codigo,7);

                                marcaVeiculo.CodigoMarcaGerenciadora = item.codigo;
                                marcaVeiculo.Descricao = item.nome;
                                marcaVeiculo.idGerenciadoraRisco = 7;
                                // Every imported brand gets TipoMarcaVeiculo 3, on both insert and
                                // update.
                                marcaVeiculo.TipoMarcaVeiculo = 3;

                                if (marcaVeiculo.id <= 0)
                                {
                                    marcaVeiculo.id = new BLL.GerenciadoraRisco_MarcaVeiculo(this.conexao).GeraSequencia();
                                    marcaVeiculo.DtInc = DateTime.Now;
                                    new BLL.GerenciadoraRisco_MarcaVeiculo(this.conexao).Insert(marcaVeiculo);
                                }
                                else
                                {
                                    marcaVeiculo.DtAlt = DateTime.Now;
                                    new BLL.GerenciadoraRisco_MarcaVeiculo(this.conexao).Update(marcaVeiculo);
                                }

                                // The models result is ignored, and ImportarModelos catches its
                                // own exceptions. A failure for one brand's models therefore
                                // neither stops the loop nor changes this method's Sucesso.
                                ImportarModelos(pConfiguracao, pGrupo, pEmpresa, item.codigo);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }

            return retorno;
        }

        /// <summary>
        /// Imports the models of one brand. The key is the brand code, the model code and the
        /// literal 7, so the same model code under two brands gives two rows. Also called on its
        /// own with any brand code.
        /// </summary>
        public RetornoWSDrateVio ImportarModelos(Configuracao pConfiguracao, int pGrupo, int pEmpresa, string pMarcaCodigoExterno)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            VeiculoModeloResponse retornoWS = null;

            try
            {
                using (Atlas ws = new Atlas())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;

                    // This is the only import call with an extra argument: the brand's external
                    // code, passed after the credentials.
                    retornoWS = ws.getVeiculoModelo(
                    pConfiguracao.LoginWS.CodigoCliente,
                    Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                    pConfiguracao.LoginWS.Senha,
                    pMarcaCodigoExterno
                    );
                }

                if (retornoWS != null)
                {
                    if (retornoWS.responseCode != 200)
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = string.Format("Ocorreu erro ao consumir o webservice, código: {0}, mensagem: {1}.", retornoWS.responseCode, retornoWS.responseMessage);
                    }
                    else
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        if (retornoWS.dados != null)
                        {
                            foreach (var item in retornoWS.dados.ToList())
                            {
                                Types.GerenciadoraRisco_ModeloVeiculo modeloVeiculo = new BLL.GerenciadoraRisco_ModeloVeiculo(this.conexao).SelectByPkGerenciadora(pMarcaCodigoExterno, item.codigo,7);

                                modeloVeiculo.CodigoMarcaGerenciadora = pMarcaCodigoExterno;
                                modeloVeiculo.CodigoModeloGerenciadora = item.codigo;
                                modeloVeiculo.Descricao = item.nome_modelo;
                                modeloVeiculo.idGerenciadoraRisco = 7;

                                if (modeloVeiculo.id <= 0)
                                {
                                    modeloVeiculo.id = new BLL.GerenciadoraRisco_ModeloVeiculo(this.conexao).GeraSequencia();
                                    modeloVeiculo.DtInc = DateTime.Now;
                                    new BLL.GerenciadoraRisco_ModeloVeiculo(this.conexao).Insert(modeloVeiculo);
                                }
                                else
                                {
                                    modeloVeiculo.DtAlt = DateTime.Now;
                                    new BLL.GerenciadoraRisco_ModeloVeiculo(this.conexao).Update(modeloVeiculo);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }

            return retorno;
        }

        /// <summary>
        /// Imports body types from getVeiculoCarroceria with the usual upsert on external code plus
        /// the literal 7.
        /// </summary>
        public RetornoWSDrateVio ImportarTipoCarroceria(Configuracao pConfiguracao, int pGrupo, int pEmpresa)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            VinculoContratResponse retornoWS = null;

            try
            {
                using (Atlas ws = new Atlas())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;

                    retornoWS = ws.getVeiculoCarroceria(
                    pConfiguracao.LoginWS.CodigoCliente,
                    Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                    pConfiguracao.LoginWS.Senha
                    );
                }

                if (retornoWS != null)
                {
                    if (retornoWS.responseCode != 200)
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = string.Format("Ocorreu erro ao consumir o webservice, código: {0}, mensagem: {1}.", retornoWS.responseCode, retornoWS.responseMessage);
                    }
                    else
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        if (retornoWS.dados != null)
                        {
                            foreach (var item in retornoWS.dados.ToList())
                            {
                                Types.GerenciadoraRisco_Carroceria carroceria = new BLL.GerenciadoraRisco_Carroceria(this.conexao).SelectByPkGerenciadora(item.codigo,7);

                                carroceria.CodigoTipocarGerenciadora = item.codigo;
                                carroceria.Descricao = item.nome;
                                carroceria.idGerenciadoraRisco = 7;

                                if (carroceria.id <= 0)
                                {
                                    carroceria.id = new BLL.GerenciadoraRisco_Carroceria(this.conexao).GeraSequencia();
                                    carroceria.DtInc = DateTime.Now;
                                    new BLL.GerenciadoraRisco_Carroceria(this.conexao).Insert(carroceria);
                                }
                                else
                                {
                                    carroceria.DtAlt = DateTime.Now;
                                    new BLL.GerenciadoraRisco_Carroceria(this.conexao).Update(carroceria);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }

            return retorno;
        }

        /// <summary>
        /// Imports vehicle colors. New codes are inserted, and existing codes get their description
        /// and DtAlt refreshed.
        /// </summary>
        public RetornoWSDrateVio ImportarCores(Configuracao pConfiguracao, int pGrupo, int pEmpresa)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            VeiculoCorResponse retornoWS = null;

            try
            {
                using (Atlas ws = new Atlas())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;

                    retornoWS = ws.getVeiculoCor(
                    pConfiguracao.LoginWS.CodigoCliente,
                    Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                    pConfiguracao.LoginWS.Senha
                    );
                }

                if (retornoWS != null)
                {
                    if (retornoWS.responseCode != 200)
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = string.Format("Ocorreu erro ao consumir o webservice, código: {0}, mensagem: {1}.", retornoWS.responseCode, retornoWS.responseMessage);
                    }
                    else
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        if (retornoWS.dados != null)
                        {
                            foreach (var item in retornoWS.dados.ToList())
                            {
                                Types.GerenciadoraRisco_Cor cor = new BLL.GerenciadoraRisco_Cor(this.conexao).SelectByPkGerenciadora(item.codigo,7);

                                cor.CodigoCorGerenciadora = item.codigo;
                                cor.Descricao = item.nome;
                                cor.idGerenciadoraRisco = 7;

                                if (cor.id <= 0)
                                {
                                    cor.id = new BLL.GerenciadoraRisco_Cor(this.conexao).GeraSequencia();
                                    cor.DtInc = DateTime.Now;
                                    new BLL.GerenciadoraRisco_Cor(this.conexao).Insert(cor);
                                }
                                else
                                {
                                    cor.DtAlt = DateTime.Now;
                                    new BLL.GerenciadoraRisco_Cor(this.conexao).Update(cor);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }

            return retorno;
        }

        #endregion

        #region Endereco

        /// <summary>
        /// Imports street types from getLogradouro, with an upsert keyed by the external code and
        /// the literal 7, storing the code in Codigoexterno.
        /// </summary>
        public RetornoWSDrateVio ImportarTipoEndereco(Configuracao pConfiguracao, int pGrupo, int pEmpresa)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            LogradourosResponse retornoWS = null;

            try
            {
                using (Atlas ws = new Atlas())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;

                    retornoWS = ws.getLogradouro(
                    pConfiguracao.LoginWS.CodigoCliente,
                    Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                    pConfiguracao.LoginWS.Senha
                    );
                }

                if (retornoWS != null)
                {
                    if (retornoWS.responseCode != 200)
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = string.Format("Ocorreu erro ao consumir o webservice, código: {0}, mensagem: {1}.", retornoWS.responseCode, retornoWS.responseMessage);
                    }
                    else
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        if (retornoWS.dados != null)
                        {
                            foreach (var item in retornoWS.dados.ToList())
                            {
                                Types.GerenciadoraRisco_TipoEndereco tipoEndereco = new BLL.GerenciadoraRisco_TipoEndereco(this.conexao).SelectByPkGerenciadora(item.codigo,7);

                                tipoEndereco.Codigoexterno = item.codigo;
                                tipoEndereco.Descricao = item.nome;
                                tipoEndereco.idGerenciadoraRisco = 7;

                                if (tipoEndereco.id <= 0)
                                {
                                    tipoEndereco.id = new BLL.GerenciadoraRisco_TipoEndereco(this.conexao).GeraSequencia();
                                    tipoEndereco.DtInc = DateTime.Now;
                                    new BLL.GerenciadoraRisco_TipoEndereco(this.conexao).Insert(tipoEndereco);
                                }
                                else
                                {
                                    tipoEndereco.DtAlt = DateTime.Now;
                                    new BLL.GerenciadoraRisco_TipoEndereco(this.conexao).Update(tipoEndereco);
                                }

                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }

            return retorno;
        }

        #endregion

        #region Moeda

        /// <summary>
        /// Calls getMoeda only to check the reply. On code 200 it reports Sucesso without storing
        /// anything, and dados is not read.
        /// </summary>
        public RetornoWSDrateVio ImportarMoeda(Configuracao pConfiguracao, int pGrupo, int pEmpresa)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            MoedaResponse retornoWS = null;

            try
            {
                using (Atlas ws = new Atlas())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;

                    retornoWS = ws.getMoeda(
                    pConfiguracao.LoginWS.CodigoCliente,
                    Convert.ToInt32(pConfiguracao.LoginWS.Usuario),
                    pConfiguracao.LoginWS.Senha
                    );
                }

                if (retornoWS != null)
                {
                    if (retornoWS.responseCode != 200)
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = string.Format("Ocorreu erro ao consumir o webservice, código: {0}, mensagem: {1}.", retornoWS.responseCode, retornoWS.responseMessage);
                    }
                    else
                    {
                        // Success only means the service answered with 200; unlike the other
                        // imports, no local rows are created or updated.
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";
                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }

            return retorno;
        }

        #endregion

        #endregion

    }
}
