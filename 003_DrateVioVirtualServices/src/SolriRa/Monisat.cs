/*
 * Sends driver, vehicle and trip registrations as JSON over HTTP POST to a remote web service, and
 * copies its reference lists into local tables. Each operation runs the same chain. A BLL class
 * builds the request object, and a Transmitir method posts it through WebServiceMonisatEnviar and
 * waits for the task to end. A GravarXML method stores the sent and received bodies in the
 * database and on disk, and a ProcessarRetorno method turns the reply into a Sucesso or Falha
 * result. EnviarViagem runs the driver and vehicle checks before it sends the trip. The
 * orchestrating methods catch exceptions at each stage and return a logged Falha instead of
 * throwing.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.SolriRa;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.SolriRa.Enums;
using DrateVio.Virtual.Types.SolriRa.Monisat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.Script.Serialization;


namespace DrateVio.Virtual.Services.SolriRa
{
    /// <summary>
    /// Holds only the database connection. Each call creates its own BLL helpers, serializer and
    /// HttpClient, so an instance keeps nothing between operations except that connection.
    /// </summary>
    public class Monisat
    {
        /// <summary>
        /// Connection handed to each BLL object and static SolriRa helper that takes one. The
        /// constructor sets it once and nothing in this class reassigns it.
        /// </summary>
        private DrateVio.Virtual.OpenAccess.PelvivioConnection conexao;

        /// <summary>
        /// Stores the connection as given; nothing is validated or opened here.
        /// </summary>
        public Monisat(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        /// <summary>
        /// Registers a driver in three guarded stages: build the request from local data, post it
        /// to the motorista endpoint, then read the reply. pMotorista is the driver key
        /// (EnviarViagem passes MotoristaCpf). It is also the complemento that names the stored
        /// records. An exception in any stage ends the method with Falha and the exception message,
        /// so callers get a result object instead of the exception.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista CadastrarMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista retorno = new RetornoWSMotorista();
            DrateVio.Virtual.Types.SolriRa.Monisat.CadastroMotorista cadastroMotorista = null;
            retornoWSMonisat retornoWS = null;

            try
            {
                // GerarCadastroMotorista reads the driver's data through the connection. A failure
                // here happens before anything is sent, so this catch returns without storing an
                // exchange.
                cadastroMotorista = (new DrateVio.Virtual.BLL.SolriRa.Monisat.CadastroMotorista(conexao)).GerarCadastroMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista);
            }
            catch (Exception ex)
            {
                // Null parts become empty strings so the log text always has all three sections.
                // The caller sees only Message, while the log gets Message, InnerException and
                // StackTrace. The other logging catches in this class build their text the same
                // way.
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                // Falha plus the raw exception message is the only signal the caller receives; the
                // partly built request is dropped.
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemTela;
                return retorno;
            }

            try
            {
                // The post runs synchronously. Transport and HTTP errors come back inside
                // retornoWS with erro set, so this catch handles exceptions raised outside the
                // request task. One example is a null LoginWS, which the Transmitir method
                // dereferences before the task is created.
                retornoWS = TransmitirCadastroMotorista(pConfiguracao, cadastroMotorista);
            }
            catch (Exception ex)
            {
                // Passes null as the reply, so GravarXMLMotorista builds no detail text. Its own
                // catch keeps any failure in that call from changing the Falha result returned
                // below.
                GravarXMLMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, cadastroMotorista, null, pCodigoUsuario);

                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemTela;
                return retorno;
            }

            // Storage runs before the reply is interpreted, so the raw exchange is kept even if
            // ProcessarRetornoCadastrarMotorista then throws on a malformed body.
            // GravarXMLMotorista handles its own errors and cannot abort the registration.
            GravarXMLMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, cadastroMotorista, retornoWS, pCodigoUsuario);

            try
            {
                // Deserialization happens inside this call. A body that is not valid JSON, or one
                // without status, raises here and the catch below reports it as Falha.
                return ProcessarRetornoCadastrarMotorista(retornoWS);
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemTela;
                return retorno;
            }
        }

        /// <summary>
        /// Queries first and registers only when the query result is Falha. Any Falha counts,
        /// including a transport error or a rejected search, so all of them lead to a registration
        /// attempt. A Sucesso skips registration and returns a fixed success message; the query's
        /// own message is not passed on.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista ConsultarCadastrarMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista retorno = new RetornoWSMotorista();

            bool bExecutarCadastro = false;

            if (ConsultarMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, pCodigoUsuario).SituacaoEnvio == SituacaoEnvio.Falha)
            {
                bExecutarCadastro = true;
            }

            if (bExecutarCadastro)
            {
                return CadastrarMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, pCodigoUsuario);
            }
            else
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                retorno.Mensagem = "Arquivo enviado com sucesso!";
            }

            return retorno;
        }

        /// <summary>
        /// Mirrors CadastrarMotorista, using the buscaMotorista endpoint and a BuscaMotorista
        /// request. Unlike registration, a failure in the post stage returns without storing
        /// anything; storage runs only once a reply object exists.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista ConsultarMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista retorno = new RetornoWSMotorista();
            DrateVio.Virtual.Types.SolriRa.Monisat.BuscaMotorista buscaMotorista = null;
            retornoWSMonisat retornoWS = null;

            try
            {
                // GerarBuscaMotorista receives the same grupo, empresa, gerenciadora id and driver
                // key as the registration builder, but not the GR sequence.
                buscaMotorista = (new DrateVio.Virtual.BLL.SolriRa.Monisat.BuscaMotorista(conexao)).GerarBuscaMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista);
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemTela;
                return retorno;
            }

            try
            {
                retornoWS = TransmitirConsultaMotorista(pConfiguracao, buscaMotorista);
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemTela;
                return retorno;
            }

            // Stored under the same Operacao.Motorista and driver key as registration. With a
            // nonzero sequence, SaveXmlBD finds this row again when a registration follows and
            // overwrites it with the registration exchange.
            GravarXMLBuscaMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, buscaMotorista, retornoWS, pCodigoUsuario);

            try
            {
                // Sucesso here means the service answered status SUCCESS to the search;
                // ConsultarCadastrarMotorista reads only that status to decide whether to
                // register.
                return ProcessarRetornoConsultarMotorista(retornoWS);
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemTela;
                return retorno;
            }
        }

        /// <summary>
        /// Starts the async post to buscaMotorista, polls IsCompleted until the task ends, then
        /// reads Result. The calling thread stays occupied for the whole request, which the
        /// HttpClient timeout limits to 300000 ms. WebServiceMonisatEnviar catches its own
        /// exceptions, so Result yields a retornoWSMonisat for transport failures instead of
        /// throwing.
        /// </summary>
        public retornoWSMonisat TransmitirConsultaMotorista(Configuracao pConfiguracao, BuscaMotorista pBuscaMotorista)
        {
            Task<retornoWSMonisat> task = WebServiceMonisatEnviar(pBuscaMotorista, "buscaMotorista", pConfiguracao.LoginWS.URL);
            while (!task.IsCompleted)
            {
            }
            retornoWSMonisat retornoWS = task.Result;
            return retornoWS;
        }

        /// <summary>
        /// Same blocking wrapper as TransmitirConsultaMotorista, posting the CadastroMotorista
        /// request to the motorista endpoint.
        /// </summary>
        public retornoWSMonisat TransmitirCadastroMotorista(Configuracao pConfiguracao, CadastroMotorista pCadastroMotorista)
        {
            Task<retornoWSMonisat> task = WebServiceMonisatEnviar(pCadastroMotorista, "motorista", pConfiguracao.LoginWS.URL);
            while (!task.IsCompleted)
            {
            }
            retornoWSMonisat retornoWS = task.Result;
            return retornoWS;
        }

        /// <summary>
        /// Maps the reply in two tiers. erro means the HTTP exchange itself failed, and its
        /// mensagem is reported. Otherwise the JSON status decides, compared through ToUpper, so
        /// "success", "Success" and "SUCCESS" all count.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista ProcessarRetornoCadastrarMotorista(retornoWSMonisat pRetornoWS)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista retorno = new RetornoWSMotorista();
            // Every result built by the ProcessarRetorno methods in this class has EfetuarPesquisa
            // false.
            retorno.EfetuarPesquisa = false;

            if (pRetornoWS.erro)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                // WebServiceMonisatEnviar has already removed empty-string error and return
                // entries, so they deserialize here as null rather than as empty text.
                retCadastroMotorista retCadastroMotorista = (new JavaScriptSerializer()).Deserialize<retCadastroMotorista>(pRetornoWS.xmlRetorno);

                if (retCadastroMotorista.status.ToUpper() == "SUCCESS")
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    // A success without a return object, or with an empty msg, falls back to the
                    // fixed text. For example, return.msg "OK" gives "Sucesso: OK".
                    if (retCadastroMotorista.@return != null && !string.IsNullOrEmpty(retCadastroMotorista.@return.msg))
                    {
                        retorno.Mensagem = string.Format("Sucesso: {0}", retCadastroMotorista.@return.msg);
                    }
                    else
                    {
                        retorno.Mensagem = "Arquivo enviado com sucesso!";
                    }
                }
                else
                {

                    // The rejection text is error.msg followed by each inconformidade, joined with
                    // Environment.NewLine. For example, msg "Dados invalidos" with ["CPF", "CNH"]
                    // gives three lines: "Dados invalidos", "CPF", "CNH". A non-SUCCESS status
                    // without an error object raises here and is reported through the caller's
                    // catch.
                    string cMensagemRejeicao = retCadastroMotorista.error.msg;
                    if (retCadastroMotorista.error.inconformidade != null)
                    {
                        retCadastroMotorista.error.inconformidade.ForEach(delegate (string x)
                        {
                            cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                        });
                    }
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                }
            }

            return retorno;
        }
        /// <summary>
        /// Same mapping as registration, but it deserializes into retBuscaMotorista. A SUCCESS
        /// status makes ConsultarCadastrarMotorista skip registration.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista ProcessarRetornoConsultarMotorista(retornoWSMonisat pRetornoWS)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista retorno = new RetornoWSMotorista();
            retorno.EfetuarPesquisa = false;

            if (pRetornoWS.erro)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                retBuscaMotorista retBuscaMotorista = (new JavaScriptSerializer()).Deserialize<retBuscaMotorista>(pRetornoWS.xmlRetorno);

                if (retBuscaMotorista.status.ToUpper() == "SUCCESS")
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    if (retBuscaMotorista.@return != null && !string.IsNullOrEmpty(retBuscaMotorista.@return.msg))
                    {
                        retorno.Mensagem = string.Format("Sucesso: {0}", retBuscaMotorista.@return.msg);
                    }
                    else
                    {
                        retorno.Mensagem = "Arquivo enviado com sucesso!";
                    }
                }
                else
                {

                    // Same msg-plus-inconformidade format as the registration rejection, so search
                    // and registration failures read alike to the user.
                    string cMensagemRejeicao = retBuscaMotorista.error.msg;
                    if (retBuscaMotorista.error.inconformidade != null)
                    {
                        retBuscaMotorista.error.inconformidade.ForEach(delegate (string x)
                        {
                            cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                        });
                    }
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                }
            }
            return retorno;
        }
        /// <summary>
        /// Persists one driver exchange in three steps. It builds a short detail line from the
        /// reply, then writes a database row, then saves a file copy of both bodies. The row is
        /// keyed by the GR sequence, or, when there is none, written as a history row keyed by
        /// grupo, empresa and gerenciadora. Everything sits inside one try, so storage failures are
        /// logged and never reach the caller.
        /// </summary>
        private void GravarXMLMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, CadastroMotorista pCadastroMotorista, retornoWSMonisat pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                string cMensagemRetornoDetalhada = null;

                // With no reply there is nothing to summarize, so the detail stays null.
                if (pRetornoWS != null)
                {
                    // The inner try lets an unparseable body still be stored. Deserialization
                    // errors are swallowed and the detail stays null, but the raw text is saved
                    // below.
                    try
                    {
                        retCadastroMotorista retCadastroMotorista = (new JavaScriptSerializer()).Deserialize<retCadastroMotorista>(pRetornoWS.xmlRetorno);
                        // error takes precedence over return: when both are present, only "Error:
                        // ..." is kept, followed by one line per inconformidade.
                        if (retCadastroMotorista.error != null)
                        {
                            cMensagemRetornoDetalhada = string.Format("Error: {0}", retCadastroMotorista.error.msg);
                            if (retCadastroMotorista.error.inconformidade != null)
                            {
                                retCadastroMotorista.error.inconformidade.ForEach(delegate (string x)
                                {
                                    cMensagemRetornoDetalhada = cMensagemRetornoDetalhada + Environment.NewLine + x;
                                });
                            }

                        }
                        else
                            if (retCadastroMotorista.@return != null)
                        {
                            // The "Return: " prefix is written even when msg is null or empty,
                            // leaving just "Return: ".
                            cMensagemRetornoDetalhada = string.Format("Return: {0}", retCadastroMotorista.@return.msg);
                        }
                    }
                    catch
                    {

                    }

                }

                // oComplemento only names the file on disk; the database calls receive the bare
                // pComplemento.
                string oComplemento = "";
                // A nonzero sequence ties the exchange to a GR record. Zero sends it to the
                // separate history table instead.
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    // Example: sequence 5012 and driver key K1 give the file name 5012_K1.
                    oComplemento = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.Motorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);
                }
                else
                {
                    // Example: grupo 1, empresa 2, gerenciadora 3, key K1 at 14:05:09 give
                    // 1_2_3_K1_140509. The suffix is the local time of day from DateTime.Now.
                    oComplemento = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    // SaveXmlBDGRRETWS always inserts, so each call without a sequence adds a new
                    // row instead of replacing an earlier one.
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.Motorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada, pCodigoUsuario);
                }

                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", DrateVio.Virtual.OpenAccess.TipoMensagemLog.Informacao);
                // The file goes under the CadastroMotorista service folder. SaveXml sets up the
                // rest of the path.
                SaveXml("CadastroMotorista", oComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno);
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }
        }
        /// <summary>
        /// Same storage steps as GravarXMLMotorista for a search exchange, parsing the reply as
        /// retBuscaMotorista. The database operation is still Operacao.Motorista; only the file
        /// category, BuscaMotorista, differs.
        /// </summary>
        private void GravarXMLBuscaMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, BuscaMotorista pConsultaMotorista, retornoWSMonisat pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                string cMensagemRetornoDetalhada = null;

                if (pRetornoWS != null)
                {
                    try
                    {
                        // An unparseable search reply is swallowed by the empty catch below,
                        // leaving the detail null while the raw bodies are still stored.
                        retBuscaMotorista retBuscaMotorista = (new JavaScriptSerializer()).Deserialize<retBuscaMotorista>(pRetornoWS.xmlRetorno);
                        if (retBuscaMotorista.error != null)
                        {
                            cMensagemRetornoDetalhada = string.Format("Error: {0}", retBuscaMotorista.error.msg);
                            if (retBuscaMotorista.error.inconformidade != null)
                            {
                                retBuscaMotorista.error.inconformidade.ForEach(delegate (string x)
                                {
                                    cMensagemRetornoDetalhada = cMensagemRetornoDetalhada + Environment.NewLine + x;
                                });
                            }

                        }
                        else
                            if (retBuscaMotorista.@return != null)
                        {
                            cMensagemRetornoDetalhada = string.Format("Return: {0}", retBuscaMotorista.@return.msg);
                        }
                    }
                    catch
                    {

                    }

                }

                string oComplemento = "";
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    oComplemento = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.Motorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);
                }
                else
                {
                    // Same file-name scheme as registration, ending in the HHmmss time, so a
                    // search and a following registration in different seconds produce separate
                    // files.
                    oComplemento = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.Motorista, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada, pCodigoUsuario);
                }

                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", DrateVio.Virtual.OpenAccess.TipoMensagemLog.Informacao);
                SaveXml("BuscaMotorista", oComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno);
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Registers either a tractor or a semi-trailer, chosen from the locally stored vehicle
        /// data. Tracao equal to 1 sets bCavalo and selects CadastroVeiculo with the veiculo
        /// endpoint. Any other value selects CadastroSemiReboque with the semiReboque endpoint.
        /// bCavalo is then passed to ProcessarRetornoCadastrarVeiculo so the reply is parsed with
        /// the matching type.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSVeiculo CadastrarVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pVeiculo, int pCodigoUsuario)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSVeiculo retorno = new RetornoWSVeiculo();
            DrateVio.Virtual.Types.SolriRa.Monisat.CadastroVeiculo cadastroVeiculo = null;
            DrateVio.Virtual.Types.SolriRa.Monisat.CadastroSemiReboque cadastroCarreta = null;
            retornoWSMonisat retornoWS = null;

            // This default is read only after the lookup succeeds; if the lookup throws, the
            // method returns before bCavalo is used.
            bool bCavalo = true;

            try
            {
                // The lookup reports failure through Erro instead of throwing. Rethrowing sends it
                // down the same Falha path as any other preparation error, with
                // dadosVeiculo.Mensagem as the text.
                GerenciamentoRiscoSelectVeiculoRetorno dadosVeiculo = new DrateVio.Virtual.BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRiscoVeiculo(pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo);
                if (dadosVeiculo.Erro)
                {
                    throw new Exception(dadosVeiculo.Mensagem);
                }
                bCavalo = (dadosVeiculo.Tracao == 1);

                if (bCavalo)
                {
                    // Both builders receive the fetched dadosVeiculo as well as the key. Only one
                    // branch runs, so the request variable for the other kind stays null.
                    cadastroVeiculo = (new DrateVio.Virtual.BLL.SolriRa.Monisat.CadastroVeiculo(conexao)).GerarCadastroVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo, dadosVeiculo);
                }
                else
                {
                    cadastroCarreta = new DrateVio.Virtual.BLL.SolriRa.Monisat.CadastroSemiReboque(conexao).GerarCadastroSemiReboque(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo, dadosVeiculo);
                }
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemTela;
                return retorno;
            }

            try
            {
                // Both request types are passed as object, and WebServiceMonisatEnviar serializes
                // whatever it receives. The endpoint name given here must therefore match the
                // request type built above.
                if (bCavalo)
                {
                    retornoWS = TransmitirCadastroVeiculo(pConfiguracao, "veiculo", cadastroVeiculo);
                }
                else
                {
                    retornoWS = TransmitirCadastroVeiculo(pConfiguracao, "semiReboque", cadastroCarreta);
                }
            }
            catch (Exception ex)
            {
                // Both request variables are passed; the one left null tells GravarXMLVeiculo
                // which reply type to parse. The reply itself is null here.
                GravarXMLVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, cadastroVeiculo, cadastroCarreta, null, pCodigoUsuario);

                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemTela;
                return retorno;
            }

            // Storage comes before interpretation, as in CadastrarMotorista, so the exchange is
            // kept even if parsing the reply fails.
            GravarXMLVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, cadastroVeiculo, cadastroCarreta, retornoWS, pCodigoUsuario);

            try
            {
                return ProcessarRetornoCadastrarVeiculo(retornoWS, bCavalo);
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemTela;
                return retorno;
            }
        }

        /// <summary>
        /// Same query-then-register rule as ConsultarCadastrarMotorista, applied to one vehicle
        /// key. EnviarViagem calls it for the tractor and once for each trailer present. The query
        /// and the registration each read the vehicle data and apply the Tracao rule separately.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSVeiculo ConsultarCadastrarVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pVeiculo, int pCodigoUsuario)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSVeiculo retorno = new RetornoWSVeiculo();

            bool bExecutarCadastro = false;

            if (ConsultarVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, pCodigoUsuario).SituacaoEnvio == SituacaoEnvio.Falha)
            {
                bExecutarCadastro = true;
            }

            if (bExecutarCadastro)
            {
                return CadastrarVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, pCodigoUsuario);
            }
            else
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                retorno.Mensagem = "Arquivo enviado com sucesso!";
            }

            return retorno;
        }

        /// <summary>
        /// Searches for one vehicle, choosing buscaVeiculo or buscaSemiReboque by the same Tracao
        /// rule as registration. The search builders get only the key, not dadosVeiculo. As in
        /// ConsultarMotorista, nothing is stored if the post stage throws.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSVeiculo ConsultarVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pVeiculo, int pCodigoUsuario)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSVeiculo retorno = new RetornoWSVeiculo();
            DrateVio.Virtual.Types.SolriRa.Monisat.BuscaVeiculo consultaVeiculo = null;
            DrateVio.Virtual.Types.SolriRa.Monisat.BuscaSemiReboque consultaCarreta = null;
            retornoWSMonisat retornoWS = null;

            bool bCavalo = true;

            try
            {
                GerenciamentoRiscoSelectVeiculoRetorno dadosVeiculo = new DrateVio.Virtual.BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRiscoVeiculo(pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo);
                if (dadosVeiculo.Erro)
                {
                    throw new Exception(dadosVeiculo.Mensagem);
                }
                // Tracao equal to 1 selects the tractor search; every other value selects the
                // semi-trailer search.
                bCavalo = (dadosVeiculo.Tracao == 1);

                if (bCavalo)
                {
                    consultaVeiculo = (new DrateVio.Virtual.BLL.SolriRa.Monisat.BuscaVeiculo(conexao)).GerarBuscaVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo);
                }
                else
                {
                    consultaCarreta = (new DrateVio.Virtual.BLL.SolriRa.Monisat.BuscaSemiReboque(conexao)).GerarBuscaSemiReboque(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo);
                }
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemTela;
                return retorno;
            }

            try
            {
                if (bCavalo)
                {
                    retornoWS = TransmitirConsultarVeiculo(pConfiguracao, "buscaVeiculo", consultaVeiculo);
                }
                else
                {
                    retornoWS = TransmitirConsultarVeiculo(pConfiguracao, "buscaSemiReboque", consultaCarreta);
                }
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemTela;
                return retorno;
            }

            // Stored under Operacao.Veiculo with the vehicle key, the same key registration uses.
            // Under a nonzero sequence, a following registration therefore updates this row.
            GravarXMLConsultaVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, consultaVeiculo, consultaCarreta, retornoWS, pCodigoUsuario);

            try
            {
                return ProcessarRetornoConsultarVeiculo(retornoWS, bCavalo);
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemTela;
                return retorno;
            }
        }

        /// <summary>
        /// Blocking wrapper like the driver ones, except that the caller supplies the endpoint
        /// name: buscaVeiculo or buscaSemiReboque.
        /// </summary>
        public retornoWSMonisat TransmitirConsultarVeiculo(Configuracao pConfiguracao, string pNomeMetodo, object pConsultaVeiculo)
        {
            Task<retornoWSMonisat> task = WebServiceMonisatEnviar(pConsultaVeiculo, pNomeMetodo, pConfiguracao.LoginWS.URL);
            while (!task.IsCompleted)
            {
            }
            retornoWSMonisat retornoWS = task.Result;
            return retornoWS;
        }

        /// <summary>
        /// Same blocking wrapper for the veiculo or semiReboque endpoint. The request is typed
        /// object, so either payload fits.
        /// </summary>
        public retornoWSMonisat TransmitirCadastroVeiculo(Configuracao pConfiguracao, string pNomeMetodo, object pCadastroVeiculo)
        {
            Task<retornoWSMonisat> task = WebServiceMonisatEnviar(pCadastroVeiculo, pNomeMetodo, pConfiguracao.LoginWS.URL);
            while (!task.IsCompleted)
            {
            }
            retornoWSMonisat retornoWS = task.Result;
            return retornoWS;
        }

        /// <summary>
        /// Splits three ways: a transport error, a tractor reply parsed as retCadastroVeiculo, or a
        /// semi-trailer reply parsed as retCadastroSemiReboque. pCavalo must match the endpoint
        /// that was called, or the reply is read with the other type.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSVeiculo ProcessarRetornoCadastrarVeiculo(retornoWSMonisat pRetornoWS, bool pCavalo)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSVeiculo retorno = new RetornoWSVeiculo();
            retorno.EfetuarPesquisa = false;

            if (pRetornoWS.erro)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else if (pCavalo)
            {
                // A tractor reply may carry a return msg, which becomes part of the success
                // message below.
                retCadastroVeiculo retCadastroVeiculo = (new JavaScriptSerializer()).Deserialize<retCadastroVeiculo>(pRetornoWS.xmlRetorno);

                if (retCadastroVeiculo.status.ToUpper() == "SUCCESS")
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    if (retCadastroVeiculo.@return != null && !string.IsNullOrEmpty(retCadastroVeiculo.@return.msg))
                    {
                        retorno.Mensagem = string.Format("Sucesso: {0}", retCadastroVeiculo.@return.msg);
                    }
                    else
                    {
                        retorno.Mensagem = "Arquivo enviado com sucesso!";
                    }
                }
                else
                {
                    string cMensagemRejeicao = retCadastroVeiculo.error.msg;
                    if (retCadastroVeiculo.error.inconformidade != null)
                    {
                        retCadastroVeiculo.error.inconformidade.ForEach(delegate (string x)
                        {
                            cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                        });
                    }
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                }
            }
            else
            {
                // A semi-trailer success always reports the fixed text. Any return msg in the
                // reply is not shown here, though GravarXMLVeiculo still keeps it in the stored
                // detail line.
                retCadastroSemiReboque retCadastroSemiReboque = (new JavaScriptSerializer()).Deserialize<retCadastroSemiReboque>(pRetornoWS.xmlRetorno);

                if (retCadastroSemiReboque.status.ToUpper() == "SUCCESS")
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    retorno.Mensagem = "Arquivo enviado com sucesso!";
                }
                else
                {
                    // Rejection for a semi-trailer uses the same msg-plus-inconformidade joining
                    // as the tractor branch.
                    string cMensagemRejeicao = retCadastroSemiReboque.error.msg;
                    if (retCadastroSemiReboque.error.inconformidade != null)
                    {
                        retCadastroSemiReboque.error.inconformidade.ForEach(delegate (string x)
                        {
                            cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                        });
                    }
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Search counterpart using retBuscaVeiculo and retBuscaSemiReboque. It branches on pCavalo
        /// the same way and uses the same fixed text for a semi-trailer success.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSVeiculo ProcessarRetornoConsultarVeiculo(retornoWSMonisat pRetornoWS, bool pCavalo)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSVeiculo retorno = new RetornoWSVeiculo();
            retorno.EfetuarPesquisa = false;

            if (pRetornoWS.erro)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else if (pCavalo)
            {
                retBuscaVeiculo retBuscaVeiculo = (new JavaScriptSerializer()).Deserialize<retBuscaVeiculo>(pRetornoWS.xmlRetorno);

                if (retBuscaVeiculo.status.ToUpper() == "SUCCESS")
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    if (retBuscaVeiculo.@return != null && !string.IsNullOrEmpty(retBuscaVeiculo.@return.msg))
                    {
                        retorno.Mensagem = string.Format("Sucesso: {0}", retBuscaVeiculo.@return.msg);
                    }
                    else
                    {
                        retorno.Mensagem = "Arquivo enviado com sucesso!";
                    }
                }
                else
                {
                    string cMensagemRejeicao = retBuscaVeiculo.error.msg;
                    if (retBuscaVeiculo.error.inconformidade != null)
                    {
                        retBuscaVeiculo.error.inconformidade.ForEach(delegate (string x)
                        {
                            cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                        });
                    }
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                }
            }
            else
            {
                retBuscaSemiReboque retBuscaSemiReboque = (new JavaScriptSerializer()).Deserialize<retBuscaSemiReboque>(pRetornoWS.xmlRetorno);

                if (retBuscaSemiReboque.status.ToUpper() == "SUCCESS")
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    retorno.Mensagem = "Arquivo enviado com sucesso!";
                }
                else
                {
                    string cMensagemRejeicao = retBuscaSemiReboque.error.msg;
                    if (retBuscaSemiReboque.error.inconformidade != null)
                    {
                        retBuscaSemiReboque.error.inconformidade.ForEach(delegate (string x)
                        {
                            cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                        });
                    }
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Vehicle version of the storage routine. It has no bCavalo, so it infers the reply type
        /// from which request is non-null: a non-null pCadastroCarreta means semi-trailer,
        /// otherwise the tractor type is used. Rows use Operacao.Veiculo, and files go under
        /// CadastroVeiculo for both kinds.
        /// </summary>
        private void GravarXMLVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, CadastroVeiculo pCadastroVeiculo, CadastroSemiReboque pCadastroCarreta, retornoWSMonisat pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                string cMensagemRetornoDetalhada = null;

                if (pRetornoWS != null)
                {
                    try
                    {
                        if (pCadastroCarreta != null)
                        {
                            // Parsed as a semi-trailer reply only because the semi-trailer request
                            // exists; the reply text itself is not inspected to pick the type.
                            retCadastroSemiReboque retCadastroSemiReboque = (new JavaScriptSerializer()).Deserialize<retCadastroSemiReboque>(pRetornoWS.xmlRetorno);
                            if (retCadastroSemiReboque.error != null)
                            {
                                cMensagemRetornoDetalhada = string.Format("Error: {0}", retCadastroSemiReboque.error.msg);
                                if (retCadastroSemiReboque.error.inconformidade != null)
                                {
                                    retCadastroSemiReboque.error.inconformidade.ForEach(delegate (string x)
                                    {
                                        cMensagemRetornoDetalhada = cMensagemRetornoDetalhada + Environment.NewLine + x;
                                    });
                                }
                            }
                            else
                                if (retCadastroSemiReboque.@return != null)
                            {
                                cMensagemRetornoDetalhada = string.Format("Return: {0}", retCadastroSemiReboque.@return.msg);
                            }
                        }
                        else
                        {
                            // Tractor replies are read here, including the case where both
                            // requests are null, such as after a preparation failure.
                            retCadastroVeiculo retCadastroVeiculo = (new JavaScriptSerializer()).Deserialize<retCadastroVeiculo>(pRetornoWS.xmlRetorno);
                            if (retCadastroVeiculo.error != null)
                            {
                                cMensagemRetornoDetalhada = string.Format("Error: {0}", retCadastroVeiculo.error.msg);
                                if (retCadastroVeiculo.error.inconformidade != null)
                                {
                                    retCadastroVeiculo.error.inconformidade.ForEach(delegate (string x)
                                    {
                                        cMensagemRetornoDetalhada = cMensagemRetornoDetalhada + Environment.NewLine + x;
                                    });
                                }
                            }
                            else
                                if (retCadastroVeiculo.@return != null)
                            {
                                cMensagemRetornoDetalhada = string.Format("Return: {0}", retCadastroVeiculo.@return.msg);
                            }
                        }
                    }
                    catch
                    {

                    }

                }

                string oComplemento = "";
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    oComplemento = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.Veiculo, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);
                }
                else
                {
                    oComplemento = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.Veiculo, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada, pCodigoUsuario);
                }

                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", DrateVio.Virtual.OpenAccess.TipoMensagemLog.Informacao);
                SaveXml("CadastroVeiculo", oComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno);
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Search counterpart of GravarXMLVeiculo. A non-null pConsultaCarreta selects
        /// retBuscaSemiReboque, otherwise retBuscaVeiculo is used. Files go under BuscaVeiculo for
        /// both kinds, and rows use Operacao.Veiculo.
        /// </summary>
        private void GravarXMLConsultaVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, BuscaVeiculo pConsultaVeiculo, BuscaSemiReboque pConsultaCarreta, retornoWSMonisat pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                string cMensagemRetornoDetalhada = null;

                if (pRetornoWS != null)
                {
                    try
                    {
                        if (pConsultaCarreta != null)
                        {
                            retBuscaSemiReboque retBuscaSemiReboque = (new JavaScriptSerializer()).Deserialize<retBuscaSemiReboque>(pRetornoWS.xmlRetorno);
                            if (retBuscaSemiReboque.error != null)
                            {
                                cMensagemRetornoDetalhada = string.Format("Error: {0}", retBuscaSemiReboque.error.msg);
                                if (retBuscaSemiReboque.error.inconformidade != null)
                                {
                                    retBuscaSemiReboque.error.inconformidade.ForEach(delegate (string x)
                                    {
                                        cMensagemRetornoDetalhada = cMensagemRetornoDetalhada + Environment.NewLine + x;
                                    });
                                }
                            }
                            else
                                if (retBuscaSemiReboque.@return != null)
                            {
                                cMensagemRetornoDetalhada = string.Format("Return: {0}", retBuscaSemiReboque.@return.msg);
                            }
                        }
                        else
                        {
                            retBuscaVeiculo retBuscaVeiculo = (new JavaScriptSerializer()).Deserialize<retBuscaVeiculo>(pRetornoWS.xmlRetorno);
                            if (retBuscaVeiculo.error != null)
                            {
                                cMensagemRetornoDetalhada = string.Format("Error: {0}", retBuscaVeiculo.error.msg);
                                if (retBuscaVeiculo.error.inconformidade != null)
                                {
                                    retBuscaVeiculo.error.inconformidade.ForEach(delegate (string x)
                                    {
                                        cMensagemRetornoDetalhada = cMensagemRetornoDetalhada + Environment.NewLine + x;
                                    });
                                }
                            }
                            else
                                if (retBuscaVeiculo.@return != null)
                            {
                                cMensagemRetornoDetalhada = string.Format("Return: {0}", retBuscaVeiculo.@return.msg);
                            }
                        }
                    }
                    catch
                    {

                    }

                }

                string oComplemento = "";
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    oComplemento = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.Veiculo, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);
                }
                else
                {
                    oComplemento = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.Veiculo, pComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada, pCodigoUsuario);
                }

                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", DrateVio.Virtual.OpenAccess.TipoMensagemLog.Informacao);
                SaveXml("BuscaVeiculo", oComplemento, pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno);
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Serializes pXmlEnvio to JSON and posts it to the base URL plus pMetodo plus ".php". The
        /// result it returns describes the outcome in every case: exceptions raised inside the try
        /// are caught and reported through erro and mensagem, so the task completes with a value
        /// instead of faulting for them.
        /// </summary>
        public async Task<retornoWSMonisat> WebServiceMonisatEnviar(object pXmlEnvio, string pMetodo, string pUrlWebService)
        {
            retornoWSMonisat retornoWS = new retornoWSMonisat();

            try
            {
                string cUrl;
                // Adds a slash only when the base lacks one. A base ending in "/ws" and one ending
                // in "/ws/" both lead to "/ws/motorista.php" for pMetodo "motorista".
                if (pUrlWebService.EndsWith("/"))
                {
                    cUrl = pUrlWebService;
                }
                else
                {
                    cUrl = pUrlWebService + "/";
                }
                cUrl = cUrl + pMetodo + ".php";

                // JavaScriptSerializer produces the JSON, sent as UTF-8 with content type
                // application/json. Reading the content back captures the exact text posted, so it
                // can be stored next to the reply.
                StringContent content = new StringContent((new JavaScriptSerializer()).Serialize(pXmlEnvio), Encoding.UTF8, "application/json");
                retornoWS.xmlEnvio = await content.ReadAsStringAsync();

                // A new HttpClient is created per call, with a 300000 ms (300-second) timeout. A
                // timeout surfaces as an exception and ends up in the catch below as erro with the
                // exception text.
                HttpClient httpClient = new HttpClient();
                httpClient.Timeout = TimeSpan.FromMilliseconds(300000);
                HttpResponseMessage response = await httpClient.PostAsync(cUrl, content);

                // A non-2xx status sets erro and leaves xmlRetorno null, so the response body is
                // never read. The message carries the method name and the request message text.
                if (!response.IsSuccessStatusCode)
                {
                    retornoWS.erro = true;
                    retornoWS.mensagem = string.Format("Não foi possível consumir o Web Service {0}: {1}.", pMetodo, response.RequestMessage);
                }
                else
                {
                    retornoWS.erro = false;
                    retornoWS.xmlRetorno = await response.Content.ReadAsStringAsync();
                }

                // Cleanup needs a body. After a failed status xmlRetorno is null, and this step is
                // skipped.
                if (!string.IsNullOrEmpty(retornoWS.xmlRetorno))
                {
                    // Deletes "error" or "return" keys whose value is an empty string,
                    // case-insensitively. The pattern allows an optional leading comma and at most
                    // one space on either side of the colon. For example,
                    // {"status":"SUCCESS","error":"","return":{"msg":"ok"}} becomes
                    // {"status":"SUCCESS","return":{"msg":"ok"}}. The removed keys then
                    // deserialize as null, which the error != null and return != null tests
                    // downstream rely on.
                    retornoWS.xmlRetorno = Regex.Replace(retornoWS.xmlRetorno, ",?\"error\"[ ]?:[ ]?\"\"", "", RegexOptions.IgnoreCase);
                    retornoWS.xmlRetorno = Regex.Replace(retornoWS.xmlRetorno, ",?\"return\"[ ]?:[ ]?\"\"", "", RegexOptions.IgnoreCase);
                }
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                // Folds the exception into the result: mensagem gets Message, InnerException and
                // StackTrace. xmlEnvio keeps whatever was captured before the failure.
                retornoWS.erro = true;
                retornoWS.mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}.", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
            }

            return retornoWS;
        }

        /// <summary>
        /// Sends one trip for the GR sequence of the first DUV entry; the other entries are not
        /// read. It loads the GR record and configuration, then makes sure the driver, the tractor
        /// and up to three trailers are registered. Then it builds and posts the trip to
        /// cadastroSm, stores the exchange and maps the reply. Registration problems do not stop
        /// the trip; they are collected and appear only if the trip is rejected.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio EnviarViagem(List<DrateVio.Virtual.Types.SolriRa.DUVResumido> pDUVList)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            retornoWSMonisat retornoWS = null;
            GerenciamentoRiscoSelectRetorno gerenciamentoRiscoSelect = null;
            Configuracao configuracao;
            DrateVio.Virtual.Types.SolriRa.Monisat.CadastroSM CadastroSM = null;
            List<string> mensagemAdicional = new List<string>();

            long iSequenciaGR = 0;
            try
            {
                // An empty list makes FirstOrDefault return null, so the property access throws
                // and the catch returns Falha before anything is sent.
                iSequenciaGR = pDUVList.FirstOrDefault().SequenciaGR;
                gerenciamentoRiscoSelect = (new DrateVio.Virtual.BLL.GerenciamentoRisco(conexao)).SelectGerenciamentoRisco(iSequenciaGR);
                // Configuration is resolved from the same sequence, so the base URL for every
                // later post in this method comes from this GR record.
                configuracao = DrateVio.Virtual.BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, iSequenciaGR);
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemTela;
                return retorno;
            }

            try
            {
                // The driver is identified by MotoristaCpf, and each check receives the GR
                // sequence, so these exchanges are stored against this trip's record. A Falha is
                // only noted in mensagemAdicional, and the trip is still sent.
                RetornoWSMotorista retornoWSMotorista = this.ConsultarCadastrarMotorista(configuracao, gerenciamentoRiscoSelect.GrupoDocumentoOrigem, gerenciamentoRiscoSelect.EmpresaDocumentoOrigem, gerenciamentoRiscoSelect.IdGerenciadoraRisco, iSequenciaGR, gerenciamentoRiscoSelect.MotoristaCpf, gerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                if (retornoWSMotorista.SituacaoEnvio == SituacaoEnvio.Falha)
                {
                    mensagemAdicional.Add("[CADASTRO MOTORISTA]: " + retornoWSMotorista.Mensagem);
                }

                // The tractor key goes through ConsultarCadastrarVeiculo, which picks tractor or
                // semi-trailer from Tracao itself. The label CAVALO comes from the slot, not from
                // that choice.
                RetornoWSVeiculo retornoWSVeiculo = this.ConsultarCadastrarVeiculo(configuracao, gerenciamentoRiscoSelect.GrupoDocumentoOrigem, gerenciamentoRiscoSelect.EmpresaDocumentoOrigem, gerenciamentoRiscoSelect.IdGerenciadoraRisco, iSequenciaGR, gerenciamentoRiscoSelect.Veiculo, gerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                if (retornoWSVeiculo.SituacaoEnvio == SituacaoEnvio.Falha)
                {
                    mensagemAdicional.Add("[CADASTRO VEÍCULO CAVALO]: " + retornoWSVeiculo.Mensagem);
                }
                // Trailers are optional: a null or empty Carreta1, Carreta2 or Carreta3 skips that
                // call. Each label names its slot, so rejections can be told apart in the final
                // message.
                if (!string.IsNullOrEmpty(gerenciamentoRiscoSelect.Carreta1))
                {
                    var retornoWSCarreta1 = this.ConsultarCadastrarVeiculo(configuracao, gerenciamentoRiscoSelect.GrupoDocumentoOrigem, gerenciamentoRiscoSelect.EmpresaDocumentoOrigem, gerenciamentoRiscoSelect.IdGerenciadoraRisco, iSequenciaGR, gerenciamentoRiscoSelect.Carreta1, gerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                    if (retornoWSCarreta1.SituacaoEnvio == SituacaoEnvio.Falha)
                    {
                        mensagemAdicional.Add("[CADASTRO VEÍCULO CARRETA1]: " + retornoWSCarreta1.Mensagem);
                    }
                }

                if (!string.IsNullOrEmpty(gerenciamentoRiscoSelect.Carreta2))
                {
                    var retornoWSCarreta2 = this.ConsultarCadastrarVeiculo(configuracao, gerenciamentoRiscoSelect.GrupoDocumentoOrigem, gerenciamentoRiscoSelect.EmpresaDocumentoOrigem, gerenciamentoRiscoSelect.IdGerenciadoraRisco, iSequenciaGR, gerenciamentoRiscoSelect.Carreta2, gerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                    if (retornoWSCarreta2.SituacaoEnvio == SituacaoEnvio.Falha)
                    {
                        mensagemAdicional.Add("[CADASTRO VEÍCULO CARRETA2]: " + retornoWSCarreta2.Mensagem);
                    }
                }
                if (!string.IsNullOrEmpty(gerenciamentoRiscoSelect.Carreta3))
                {
                    var retornoWSCarreta3 = this.ConsultarCadastrarVeiculo(configuracao, gerenciamentoRiscoSelect.GrupoDocumentoOrigem, gerenciamentoRiscoSelect.EmpresaDocumentoOrigem, gerenciamentoRiscoSelect.IdGerenciadoraRisco, iSequenciaGR, gerenciamentoRiscoSelect.Carreta3, gerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                    if (retornoWSCarreta3.SituacaoEnvio == SituacaoEnvio.Falha)
                    {
                        mensagemAdicional.Add("[CADASTRO VEÍCULO CARRETA3]: " + retornoWSCarreta3.Mensagem);
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other stages, an exception during the registration checks is only
                // logged. The method goes on to build and send the trip, and the exception text is
                // not added to mensagemAdicional.
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }


            try
            {
                // GerarCadastroSM builds the trip request from the configuration and the full GR
                // record loaded above.
                CadastroSM = (new DrateVio.Virtual.BLL.SolriRa.Monisat.CadastroSM(conexao)).GerarCadastroSM(configuracao, gerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemTela;
                return retorno;
            }

            try
            {
                // Posts to cadastroSm and blocks until done. Transport failures come back inside
                // retornoWS rather than as exceptions.
                retornoWS = this.TransmitirViagem(configuracao, CadastroSM);
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemTela;
                return retorno;
            }

            // Runs outside any try, but GravarXMLCadastroSM catches its own exceptions, so storage
            // cannot keep the reply from being processed.
            this.GravarXMLCadastroSM(iSequenciaGR, CadastroSM, retornoWS);

            try
            {
                // ProcessarRetornoEnviarViagem also writes the outcome to the GR record. A failure
                // there is reported here as Falha after the exchange has already been stored.
                return this.ProcessarRetornoEnviarViagem(retornoWS, gerenciamentoRiscoSelect, mensagemAdicional);
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemTela = string.Format("{0}", cExceptionMessage);
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = cMensagemTela;
                return retorno;
            }
        }

        /// <summary>
        /// Judges success by a non-empty return.idSm, not by status. On success it records the id
        /// with state AguardandoIsca_Retornar; on rejection it records the error text with state
        /// Rejeitado. A transport error (erro) returns Falha without writing anything to the GR
        /// record.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoEnviarViagem(retornoWSMonisat pRetornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, List<string> pMensagemAdicional)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new RetornoWSDrateVio();


            if (pRetornoWS.erro)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                retCadastroSM retCadastroSM = (new JavaScriptSerializer()).Deserialize<retCadastroSM>(pRetornoWS.xmlRetorno);

                // Example: return {idSm: "987", msg: ""} counts as a success with the message
                // "Arquivo enviado com sucesso!". return {idSm: ""} falls to the rejection branch
                // whatever status says.
                if ((retCadastroSM.@return != null) && !string.IsNullOrEmpty(retCadastroSM.@return.idSm))
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    if ((retCadastroSM.@return != null) && (!string.IsNullOrEmpty(retCadastroSM.@return.msg)))
                    {
                        retorno.Mensagem = string.Format("Sucesso: {0}", retCadastroSM.@return.msg);
                    }
                    else
                    {
                        retorno.Mensagem = "Arquivo enviado com sucesso!";
                    }

                    // Stores the trip id against pGerenciamentoRiscoSelect.Sequencia with a fixed
                    // text. The remaining arguments are constants here.
                    DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, retCadastroSM.@return.idSm.ToString(), 0, SituacaoEnvioGR.AguardandoIsca_Retornar, "Autorizado com sucesso.", "", "", false);
                }
                else
                {
                    // Builds the rejection text in the same msg-plus-inconformidade-lines format
                    // as the other replies.
                    string cMensagemRejeicao = retCadastroSM.error.msg;
                    if ((retCadastroSM.error != null) && (retCadastroSM.error.inconformidade != null))
                    {
                        retCadastroSM.error.inconformidade.ForEach(delegate (string x)
                        {
                            cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                        });
                    }

                    // Collected registration messages are joined with no separator, since each
                    // already starts with its bracketed label. For example, "[CADASTRO MOTORISTA]:
                    // A" and "[CADASTRO VEÍCULO CAVALO]: B" become "[CADASTRO MOTORISTA]:
                    // A[CADASTRO VEÍCULO CAVALO]: B". With none collected, the message ends in a
                    // bare newline.
                    string cMensagemAdicional = "";
                    pMensagemAdicional.ForEach(delegate (string x)
                    {
                        cMensagemAdicional = cMensagemAdicional + x;
                    });

                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao + Environment.NewLine + cMensagemAdicional;

                    // Only the service's rejection text is written to the GR record; the collected
                    // registration messages appear only in the returned message.
                    DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0, SituacaoEnvioGR.Rejeitado, cMensagemRejeicao, "", "", false);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Private blocking wrapper for the cadastroSm endpoint, using the same polling pattern as
        /// the other Transmitir methods.
        /// </summary>
        private retornoWSMonisat TransmitirViagem(Configuracao pConfiguracao, CadastroSM pCadastroSM)
        {
            Task<retornoWSMonisat> task = WebServiceMonisatEnviar(pCadastroSM, "cadastroSm", pConfiguracao.LoginWS.URL);
            while (!task.IsCompleted)
            {
            }
            retornoWSMonisat retornoWS = task.Result;
            return retornoWS;
        }

        /// <summary>
        /// pComplementoNome is the file-name part the callers build: sequence_key,
        /// grupo_empresa_gerenciadora_key_HHmmss, or the bare sequence for trips.
        /// </summary>
        private void SaveXml(string pNomeServico, string pComplementoNome, string pXmlEnvio, string pXmlRetorno)
        {
            // Files are filed under the SolriRa integration and the MONISAT partner, with the
            // service name as the subfolder. The helper is disposed right after the single save.
            DrateVio.Virtual.Util.FileSystemHelper fsHelper = new DrateVio.Virtual.Util.FileSystemHelper();
            fsHelper.DirectoryStyle = DrateVio.Virtual.Util.Enums.DirectoryStyle.Default;
            fsHelper.ServiceName = DrateVio.Virtual.Services.Shared.Enums.TipoIntegracao.SolriRa.ToString();
            fsHelper.PartnerName = "MONISAT";
            fsHelper.PartnerServiceName = pNomeServico;
            fsHelper.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            fsHelper.Dispose();
        }

        /// <summary>
        /// Upserts one stored exchange per (sequence, operation, complemento). An existing row gets
        /// new bodies, detail and DtAlt; a missing one is inserted with its key and DtInc. A zero
        /// sequence returns at once, so nothing is stored without a GR record.
        /// </summary>
        private void SaveXmlBD(long pSequenciaGR, DrateVio.Virtual.Types.SolriRa.Enums.Operacao pOperacao, string pComplemento, string pXmlEnvio, string pXmlRetorno, string cMensagemRetornoDetalhada = null)
        {
            if (pSequenciaGR == 0)
            {
                return;
            }

            DrateVio.Virtual.BLL.GerenciamentoRisco_Xml gerenciamentoRisco_XmlBLL = new DrateVio.Virtual.BLL.GerenciamentoRisco_Xml();
            DrateVio.Virtual.Types.GerenciamentoRisco_Xml gerenciamentoRisco_Xml = new DrateVio.Virtual.Types.GerenciamentoRisco_Xml();
            // The code reads Sequencia on the result directly and treats a value above 0 as an
            // existing row. Otherwise it fills and inserts that same object.
            gerenciamentoRisco_Xml = gerenciamentoRisco_XmlBLL.Select(pSequenciaGR, (int)pOperacao, pComplemento);
            if (gerenciamentoRisco_Xml.Sequencia > 0)
            {
                // Empty strings are stored as null, so an empty body and a missing one look the
                // same in the table.
                gerenciamentoRisco_Xml.XmlEnvio = (string.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio);
                gerenciamentoRisco_Xml.XmlRetorno = (string.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno);
                // The detail is overwritten even with null, so an update for an unparseable reply
                // clears the earlier detail.
                gerenciamentoRisco_Xml.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                gerenciamentoRisco_Xml.DtAlt = DateTime.Now;
                gerenciamentoRisco_XmlBLL.Update(gerenciamentoRisco_Xml);
            }
            else
            {
                gerenciamentoRisco_Xml.Sequencia = pSequenciaGR;
                gerenciamentoRisco_Xml.Operacao = (int)pOperacao;
                gerenciamentoRisco_Xml.Complemento = pComplemento;
                gerenciamentoRisco_Xml.XmlEnvio = (string.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio);
                gerenciamentoRisco_Xml.XmlRetorno = (string.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno);
                gerenciamentoRisco_Xml.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                gerenciamentoRisco_Xml.DtInc = DateTime.Now;
                gerenciamentoRisco_XmlBLL.Insert(gerenciamentoRisco_Xml);
            }
        }
        /// <summary>
        /// Insert-only history for exchanges without a GR sequence. Each call takes a fresh id from
        /// GeraSequencia and stores grupo, empresa, gerenciadora, operation, key, both bodies, the
        /// detail and the user code.
        /// </summary>
        private void SaveXmlBDGRRETWS(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao pOperacao, string pComplemento, string pXmlEnvio, string pXmlRetorno, string cMensagemRetornoDetalhada, int pCodigoUsuario)
        {
            DrateVio.Virtual.BLL.GerenciadoraRisco_Retornows gerenciadoraRisco_RetornowsBLL = new DrateVio.Virtual.BLL.GerenciadoraRisco_Retornows(this.conexao);
            DrateVio.Virtual.Types.GerenciadoraRisco_Retornows gerenciadoraRisco_Retornows = new DrateVio.Virtual.Types.GerenciadoraRisco_Retornows();
            // The id comes from GeraSequencia before Insert, so two exchanges for the same key
            // become separate rows.
            gerenciadoraRisco_Retornows.id = gerenciadoraRisco_RetornowsBLL.GeraSequencia();
            gerenciadoraRisco_Retornows.Grupo = pGrupo;
            gerenciadoraRisco_Retornows.Empresa = pEmpresa;
            gerenciadoraRisco_Retornows.idGerenciadoraRisco = pIdGerenciadoraRisco;
            gerenciadoraRisco_Retornows.Operacao = (int)pOperacao;
            gerenciadoraRisco_Retornows.XmlEnvio = (string.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio);
            gerenciadoraRisco_Retornows.XmlRetorno = (string.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno);
            gerenciadoraRisco_Retornows.MensagemRetornodetalhada = cMensagemRetornoDetalhada;
            gerenciadoraRisco_Retornows.Complemento = pComplemento;
            gerenciadoraRisco_Retornows.CodigoUsuario = pCodigoUsuario;
            gerenciadoraRisco_Retornows.DtInc = DateTime.Now;
            gerenciadoraRisco_RetornowsBLL.Insert(gerenciadoraRisco_Retornows);
        }

        /// <summary>
        /// Stores the trip exchange with operation GerenciamentoRisco and the fixed complemento
        /// "GerenciamentoRisco", so repeated sends for one sequence update a single row. The file
        /// is named by the sequence alone, under CadastroSM.
        /// </summary>
        private void GravarXMLCadastroSM(long pSequenciaGerenciamentoRisco, CadastroSM pCadastroSM, retornoWSMonisat pRetornoWS)
        {
            try
            {
                string cMensagemRetornoDetalhada = null;
                if (pRetornoWS != null)
                {
                    try
                    {
                        // Parse errors are swallowed by the empty catch below, so a malformed
                        // reply is still stored, only without a detail line.
                        retCadastroSM retCadastroSM = (new JavaScriptSerializer()).Deserialize<retCadastroSM>(pRetornoWS.xmlRetorno);
                        if (retCadastroSM.error != null)
                        {
                            cMensagemRetornoDetalhada = string.Format("Error: {0}", retCadastroSM.error.msg);
                            if (retCadastroSM.error.inconformidade != null)
                            {
                                retCadastroSM.error.inconformidade.ForEach(delegate (string x)
                                {
                                    cMensagemRetornoDetalhada = cMensagemRetornoDetalhada + Environment.NewLine + x;
                                });
                            }

                        }
                        else
                            if (retCadastroSM.@return != null)
                        {
                            cMensagemRetornoDetalhada = string.Format("Return: {0}", retCadastroSM.@return.msg);
                        }
                    }
                    catch
                    {

                    }

                }
                // SaveXmlBD ignores a zero sequence, so in that case only the file copy is
                // written.
                SaveXmlBD(pSequenciaGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.GerenciamentoRisco, "GerenciamentoRisco", pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cMensagemRetornoDetalhada);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", DrateVio.Virtual.OpenAccess.TipoMensagemLog.Informacao);
                SaveXml("CadastroSM", pSequenciaGerenciamentoRisco.ToString(), pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno);
            }
            catch (Exception ex)
            {
                string cExceptionMessage = ex.Message == null ? "" : ex.Message.ToString();
                string iExceptionInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string iExceptionStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cExceptionMessage, iExceptionInnerException, iExceptionStackTrace);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }
        }

        #region "WS Listas"
        /// <summary>
        /// Imports tracker models once per tracking company stored under gerenciadora id 6, passing
        /// each company's CodigoEmpresarastGerenciadora as the brand. Per-company results are
        /// discarded, so the method reports Sucesso whenever the company list can be read, even if
        /// some imports fail. pMetodo is passed through unchanged; the brand reaches a row only
        /// when it is listarModeloRastreador.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ImportarListaModeloRastreador(Configuracao pConfiguracao, int pGrupo, int pEmpresa, string pMetodo)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            try
            {
                var RastreadoraList = new DrateVio.Virtual.BLL.GerenciadoraRisco_EmpresaRastreamento(conexao).SelectByPkGerenciadora(6);
                foreach (var rastreadora in RastreadoraList)
                {
                    ImportarLista(pConfiguracao, pGrupo, pEmpresa, pMetodo, rastreadora.CodigoEmpresarastGerenciadora);
                }

                retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                retorno.Mensagem = "Sucesso!";
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }
            return retorno;
        }

        /// <summary>
        /// Fetches one reference list. pMetodo serves both as the endpoint name and as the key for
        /// choosing the processor. A transport error returns its mensagem directly. Exceptions
        /// become Falha with their message and are not logged.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ImportarLista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, string pMetodo, string pMarcaRastreador = null)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            try
            {
                // GerarBuscaListas receives the brand, which is null unless the caller supplies
                // one.
                BuscaListas buscaListas = (new DrateVio.Virtual.BLL.SolriRa.Monisat.BuscaListas(conexao)).GerarBuscaListas(pConfiguracao, pMarcaRastreador);
                Task<retornoWSMonisat> task = WebServiceMonisatEnviar(buscaListas, pMetodo, pConfiguracao.LoginWS.URL);
                // Same polling wait as the Transmitir methods, written inline.
                while (!task.IsCompleted)
                {
                }
                retornoWSMonisat retornoWS = task.Result;

                // Only replies without erro reach the processors, so their own erro branches are
                // not reached through this path.
                if (!retornoWS.erro)
                {
                    return ProcessarRetornoLista(pConfiguracao, pGrupo, pEmpresa, pMetodo, retornoWS, pMarcaRastreador);
                }
                else
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = retornoWS.mensagem;
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }

            return retorno;
        }

        /// <summary>
        /// Dispatches on the exact, case-sensitive method name, with one processor per list. Only
        /// listarModeloRastreador receives the brand. listarPerfil, listarOperacao,
        /// listarCategoriaReboque and listarApolices also receive grupo and empresa. Any other name
        /// returns Falha naming the list, without touching the database.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoLista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, string pMetodo, retornoWSMonisat pRetornoWS, string pMarcaRastreador)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            try
            {
                if (pMetodo == "listarCidade")
                {
                    return this.ProcessarRetornoListarCidade(pConfiguracao, pRetornoWS);
                }
                else
                    if (pMetodo == "listarCategoriaVeiculo")
                {
                    return this.ProcessarRetornoListarCategoriaVeiculo(pConfiguracao, pRetornoWS);
                }
                else
                    if (pMetodo == "listarMarcaRastreador")
                {
                    return this.ProcessarRetornoListarMarcaRastreador(pConfiguracao, pRetornoWS);
                }
                else
                    if (pMetodo == "listarModeloRastreador")
                {
                    return this.ProcessarRetornoListarModeloRastreador(pConfiguracao, pRetornoWS, pMarcaRastreador);
                }
                else
                    if (pMetodo == "listarRotas")
                {
                    return this.ProcessarRetornoListarRotas(pConfiguracao, pRetornoWS);
                }
                else
                    if (pMetodo == "listarProdutos")
                {
                    return this.ProcessarRetornoListarProdutos(pConfiguracao, pRetornoWS);
                }
                else
                    if (pMetodo == "listarPerfil")
                {
                    return this.ProcessarRetornoListarPerfil(pConfiguracao, pGrupo, pEmpresa, pRetornoWS);
                }
                else
                    if (pMetodo == "listarOperacao")
                {
                    return this.ProcessarRetornoListarOperacao(pConfiguracao, pGrupo, pEmpresa, pRetornoWS);
                }
                else
                    if (pMetodo == "listarCategoriaReboque")
                {
                    return this.ProcessarRetornoListarCategoriaReboque(pConfiguracao, pGrupo, pEmpresa, pRetornoWS);
                }
                else
                    if (pMetodo == "listarApolices")
                {
                    return this.ProcessarRetornoListarApolices(pConfiguracao, pGrupo, pEmpresa, pRetornoWS);
                }
                else
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = string.Format("Processo Abortado! Lista {0} não homologado.", pMetodo);
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }
            return retorno;
        }

        #region "Listar Cidade"
        /// <summary>
        /// Upserts each returned city by its ID and the Monisat gerenciadora id. Success is set
        /// before the loop, so an exception on a later item turns the result into Falha in the
        /// catch, while rows already written for earlier items remain.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoListarCidade(Configuracao pConfiguracao, retornoWSMonisat pRetornoWS)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            try
            {
                if (pRetornoWS.erro)
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                }
                else
                {
                    retBuscaListas retBuscaListas = (new JavaScriptSerializer()).Deserialize<retBuscaListas>(pRetornoWS.xmlRetorno);

                    if (retBuscaListas.status.ToUpper() == "SUCCESS")
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        foreach (var item in retBuscaListas.@return)
                        {
                            var oGerenciadoraRisco_Cidade = new DrateVio.Virtual.BLL.GerenciadoraRisco_Cidade(conexao).SelectByPkGerenciadora(item.ID, (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat);

                            // IBGE must parse as an int. Otherwise CodigoIBGE keeps the value of
                            // the loaded row, or the default for a new one.
                            if (Int32.TryParse(item.IBGE, out int iCodigoIBGE))
                            {
                                oGerenciadoraRisco_Cidade.CodigoIBGE = iCodigoIBGE;
                            }

                            oGerenciadoraRisco_Cidade.Descricao = item.NOME;

                            oGerenciadoraRisco_Cidade.CodigoCidade = item.ID;
                            // Pais becomes "BRA" only when IDPAIS is exactly the string "1058".
                            // Any other value stores null, replacing an earlier country on update.
                            oGerenciadoraRisco_Cidade.Pais = item.IDPAIS == "1058" ? "BRA" : null;
                            oGerenciadoraRisco_Cidade.Uf = item.UF;
                            oGerenciadoraRisco_Cidade.idGerenciadoraRisco = (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat;
                            // nrDDD is cleared on every import, updates included.
                            oGerenciadoraRisco_Cidade.nrDDD = (string)null;

                            // City rows get no DtInc or DtAlt here, unlike the other lists, which
                            // take timestamps before insert or update; Insert gives a new one its id.
                            if (oGerenciadoraRisco_Cidade.id <= 0)
                            {
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_Cidade(conexao).Insert(oGerenciadoraRisco_Cidade);
                            }
                            else
                            {
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_Cidade(conexao).Update(oGerenciadoraRisco_Cidade);
                            }
                        }
                    }
                    else
                    {
                        // A non-SUCCESS list reply writes nothing and returns the joined rejection
                        // text.
                        string cMensagemRejeicao = retBuscaListas.error.msg;
                        if (retBuscaListas.error.inconformidade != null)
                        {
                            retBuscaListas.error.inconformidade.ForEach(delegate (string x)
                            {
                                cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                            });
                        }
                        retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                        retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }
            return retorno;
        }
        #endregion

        #region "Lista Categoria Veículo"
        /// <summary>
        /// Upserts vehicle categories into GerenciadoraRisco_TipoVeiculo by item ID and the Monisat
        /// id. New rows get an id from GeraSequencia and DtInc; existing rows get DtAlt.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoListarCategoriaVeiculo(Configuracao pConfiguracao, retornoWSMonisat pRetornoWS)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            try
            {
                if (pRetornoWS.erro)
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                }
                else
                {
                    retBuscaListas retBuscaListas = (new JavaScriptSerializer()).Deserialize<retBuscaListas>(pRetornoWS.xmlRetorno);

                    if (retBuscaListas.status.ToUpper() == "SUCCESS")
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        foreach (var item in retBuscaListas.@return)
                        {
                            var GerenciadoraRisco_TipoVeiculo = new DrateVio.Virtual.BLL.GerenciadoraRisco_TipoVeiculo(conexao).SelectByPkGerenciadora(item.ID, (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat);

                            // The external ID is written back even on update, so it always equals
                            // the lookup key.
                            GerenciadoraRisco_TipoVeiculo.CodigoTipoVeiculoGerenciadora = item.ID;
                            GerenciadoraRisco_TipoVeiculo.Descricao = item.NOME;
                            GerenciadoraRisco_TipoVeiculo.idGerenciadoraRisco = (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat;

                            if (GerenciadoraRisco_TipoVeiculo.id <= 0)
                            {
                                GerenciadoraRisco_TipoVeiculo.id = new DrateVio.Virtual.BLL.GerenciadoraRisco_TipoVeiculo(conexao).GeraSequencia();
                                GerenciadoraRisco_TipoVeiculo.DtInc = DateTime.Now;
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_TipoVeiculo(conexao).Insert(GerenciadoraRisco_TipoVeiculo);
                            }
                            else
                            {
                                GerenciadoraRisco_TipoVeiculo.DtAlt = DateTime.Now;
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_TipoVeiculo(conexao).Update(GerenciadoraRisco_TipoVeiculo);
                            }
                        }
                    }
                    else
                    {
                        string cMensagemRejeicao = retBuscaListas.error.msg;
                        if (retBuscaListas.error.inconformidade != null)
                        {
                            retBuscaListas.error.inconformidade.ForEach(delegate (string x)
                            {
                                cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                            });
                        }
                        retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                        retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }
            return retorno;
        }
        #endregion

        #region "Lista Marca Rastreador"
        /// <summary>
        /// Upserts tracker brands into GerenciadoraRisco_EmpresaRastreamento, with the same insert
        /// and update stamping as the vehicle categories.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoListarMarcaRastreador(Configuracao pConfiguracao, retornoWSMonisat pRetornoWS)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            try
            {
                if (pRetornoWS.erro)
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                }
                else
                {
                    retBuscaListas retBuscaListas = (new JavaScriptSerializer()).Deserialize<retBuscaListas>(pRetornoWS.xmlRetorno);

                    if (retBuscaListas.status.ToUpper() == "SUCCESS")
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        foreach (var item in retBuscaListas.@return)
                        {
                            var oRastreadora = new DrateVio.Virtual.BLL.GerenciadoraRisco_EmpresaRastreamento(conexao).SelectByPkGerenciadora(item.ID, (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat);

                            // CodigoEmpresarastGerenciadora, set here from item.ID, is the field
                            // ImportarListaModeloRastreador reads as the brand for each model
                            // request.
                            oRastreadora.CodigoEmpresarastGerenciadora = item.ID;
                            oRastreadora.Descricao = item.NOME;
                            oRastreadora.idGerenciadoraRisco = (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat;

                            if (oRastreadora.id <= 0)
                            {
                                oRastreadora.id = new DrateVio.Virtual.BLL.GerenciadoraRisco_EmpresaRastreamento(conexao).GeraSequencia();
                                oRastreadora.DtInc = DateTime.Now;
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_EmpresaRastreamento(conexao).Insert(oRastreadora);
                            }
                            else
                            {
                                oRastreadora.DtAlt = DateTime.Now;
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_EmpresaRastreamento(conexao).Update(oRastreadora);
                            }
                        }
                    }
                    else
                    {
                        string cMensagemRejeicao = retBuscaListas.error.msg;
                        if (retBuscaListas.error.inconformidade != null)
                        {
                            retBuscaListas.error.inconformidade.ForEach(delegate (string x)
                            {
                                cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                            });
                        }
                        retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                        retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }
            return retorno;
        }

        #region "Lista Modelo Rastreador"
        /// <summary>
        /// Upserts tracker models by item.ID and the Monisat id. The brand from pMarcaRastreador is
        /// stored in CodigoexternoRastreadora but is not part of the lookup. Updates here set no
        /// DtAlt, unlike most other lists.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoListarModeloRastreador(Configuracao pConfiguracao, retornoWSMonisat pRetornoWS, string pMarcaRastreador)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            try
            {
                if (pRetornoWS.erro)
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                }
                else
                {
                    retBuscaListas retBuscaListas = (new JavaScriptSerializer()).Deserialize<retBuscaListas>(pRetornoWS.xmlRetorno);

                    if (retBuscaListas.status.ToUpper() == "SUCCESS")
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        foreach (var item in retBuscaListas.@return)
                        {
                            var oGerenciadoraRisco_RastreadoraModRastreador = new DrateVio.Virtual.BLL.GerenciadoraRisco_RastreadoraModeloRastreador(conexao).SelectByPkGerenciadora(item.ID, (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat);

                            oGerenciadoraRisco_RastreadoraModRastreador.Codigoexterno = item.ID;
                            oGerenciadoraRisco_RastreadoraModRastreador.Descricao = item.NOME;

                            // Takes the brand that ImportarLista received; a direct call without
                            // one stores null here.
                            oGerenciadoraRisco_RastreadoraModRastreador.CodigoexternoRastreadora = pMarcaRastreador;
                            oGerenciadoraRisco_RastreadoraModRastreador.idGerenciadoraRisco = (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat;

                            if (oGerenciadoraRisco_RastreadoraModRastreador.id <= 0)
                            {
                                oGerenciadoraRisco_RastreadoraModRastreador.id = new DrateVio.Virtual.BLL.GerenciadoraRisco_RastreadoraModeloRastreador(conexao).GeraSequencia();
                                oGerenciadoraRisco_RastreadoraModRastreador.DtInc = DateTime.Now;
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_RastreadoraModeloRastreador(conexao).Insert(oGerenciadoraRisco_RastreadoraModRastreador);
                            }
                            else
                            {
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_RastreadoraModeloRastreador(conexao).Update(oGerenciadoraRisco_RastreadoraModRastreador);
                            }
                        }
                    }
                    else
                    {
                        string cMensagemRejeicao = retBuscaListas.error.msg;
                        if (retBuscaListas.error.inconformidade != null)
                        {
                            retBuscaListas.error.inconformidade.ForEach(delegate (string x)
                            {
                                cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                            });
                        }
                        retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                        retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }
            return retorno;
        }
        #endregion
        #endregion

        #region "Lista Rota"
        /// <summary>
        /// Upserts routes. IDROUTE is converted to a string both for the lookup and for
        /// CodigoRotaGerenciadora, so the stored code is its text form.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoListarRotas(Configuracao pConfiguracao, retornoWSMonisat pRetornoWS)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            try
            {
                if (pRetornoWS.erro)
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                }
                else
                {
                    retBuscaListas retBuscaListas = (new JavaScriptSerializer()).Deserialize<retBuscaListas>(pRetornoWS.xmlRetorno);

                    if (retBuscaListas.status.ToUpper() == "SUCCESS")
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        foreach (var item in retBuscaListas.@return)
                        {
                            var oGerenciadoraRisco_Rota = new DrateVio.Virtual.BLL.GerenciadoraRisco_Rota(conexao).SelectByPkGerenciadora(item.IDROUTE.ToString(), (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat);

                            oGerenciadoraRisco_Rota.CodigoRotaGerenciadora = item.IDROUTE.ToString();
                            oGerenciadoraRisco_Rota.Descricao = item.NOME;
                            oGerenciadoraRisco_Rota.idGerenciadoraRisco = (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat;

                            if (oGerenciadoraRisco_Rota.id <= 0)
                            {
                                oGerenciadoraRisco_Rota.id = new DrateVio.Virtual.BLL.GerenciadoraRisco_Rota(conexao).GeraSequencia();
                                oGerenciadoraRisco_Rota.DtInc = DateTime.Now;
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_Rota(conexao).Insert(oGerenciadoraRisco_Rota);
                            }
                            else
                            {
                                oGerenciadoraRisco_Rota.DtAlt = DateTime.Now;
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_Rota(conexao).Update(oGerenciadoraRisco_Rota);
                            }
                        }
                    }
                    else
                    {
                        string cMensagemRejeicao = retBuscaListas.error.msg;
                        if (retBuscaListas.error.inconformidade != null)
                        {
                            retBuscaListas.error.inconformidade.ForEach(delegate (string x)
                            {
                                cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                            });
                        }
                        retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                        retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }
            return retorno;
        }
        #endregion

        #region "Tipos de Carga (Produtos Perigosos)"
        /// <summary>
        /// Upserts cargo types keyed by IDTIPOCARGA rather than ID, and stores that value as
        /// CodigoProdutoGerenciadora.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoListarProdutos(Configuracao pConfiguracao, retornoWSMonisat pRetornoWS)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            try
            {
                if (pRetornoWS.erro)
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                }
                else
                {
                    retBuscaListas retBuscaListas = (new JavaScriptSerializer()).Deserialize<retBuscaListas>(pRetornoWS.xmlRetorno);

                    if (retBuscaListas.status.ToUpper() == "SUCCESS")
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        foreach (var item in retBuscaListas.@return)
                        {
                            var oGerenciadoraRisco_Produto = new DrateVio.Virtual.BLL.GerenciadoraRisco_Produto(conexao).SelectByPkGerenciadora(item.IDTIPOCARGA, (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat);

                            oGerenciadoraRisco_Produto.CodigoProdutoGerenciadora = item.IDTIPOCARGA;
                            oGerenciadoraRisco_Produto.Descricao = item.NOME;
                            oGerenciadoraRisco_Produto.idGerenciadoraRisco = (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat;

                            if (oGerenciadoraRisco_Produto.id <= 0)
                            {
                                oGerenciadoraRisco_Produto.id = new DrateVio.Virtual.BLL.GerenciadoraRisco_Produto(conexao).GeraSequencia();
                                oGerenciadoraRisco_Produto.DtInc = DateTime.Now;
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_Produto(conexao).Insert(oGerenciadoraRisco_Produto);
                            }
                            else
                            {
                                oGerenciadoraRisco_Produto.DtAlt = DateTime.Now;
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_Produto(conexao).Update(oGerenciadoraRisco_Produto);
                            }
                        }
                    }
                    else
                    {
                        string cMensagemRejeicao = retBuscaListas.error.msg;
                        if (retBuscaListas.error.inconformidade != null)
                        {
                            retBuscaListas.error.inconformidade.ForEach(delegate (string x)
                            {
                                cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                            });
                        }
                        retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                        retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }
            return retorno;
        }
        #endregion

        #region "Lista Perfil"
        /// <summary>
        /// Imports profiles per grupo and empresa; the lookup includes both, so one item ID can
        /// exist once per company. Only missing rows are inserted. Existing rows are left
        /// unchanged, so a new name from the service is not applied.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoListarPerfil(Configuracao pConfiguracao, int pGrupo, int pEmpresa, retornoWSMonisat pRetornoWS)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            try
            {
                if (pRetornoWS.erro)
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                }
                else
                {
                    retBuscaListas retBuscaListas = (new JavaScriptSerializer()).Deserialize<retBuscaListas>(pRetornoWS.xmlRetorno);

                    if (retBuscaListas.status.ToUpper() == "SUCCESS")
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        foreach (var item in retBuscaListas.@return)
                        {
                            var oGerenciadoraRisco_Projeto = new DrateVio.Virtual.BLL.GerenciadoraRisco_Projeto(conexao).SelectByPkGerenciadora(pGrupo, pEmpresa, item.ID, (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat);

                            oGerenciadoraRisco_Projeto.Grupo = pGrupo;
                            oGerenciadoraRisco_Projeto.Empresa = pEmpresa;
                            oGerenciadoraRisco_Projeto.CodigoExterno = item.ID;
                            oGerenciadoraRisco_Projeto.Descricao = item.NOME;
                            oGerenciadoraRisco_Projeto.idGerenciadoraRisco = (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat;

                            if (oGerenciadoraRisco_Projeto.id <= 0)
                            {
                                oGerenciadoraRisco_Projeto.id = new DrateVio.Virtual.BLL.GerenciadoraRisco_Projeto(conexao).GeraSequencia();
                                oGerenciadoraRisco_Projeto.DtInc = DateTime.Now;
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_Projeto(conexao).Insert(oGerenciadoraRisco_Projeto);
                            }
                        }
                    }
                    else
                    {
                        string cMensagemRejeicao = retBuscaListas.error.msg;
                        if (retBuscaListas.error.inconformidade != null)
                        {
                            retBuscaListas.error.inconformidade.ForEach(delegate (string x)
                            {
                                cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                            });
                        }
                        retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                        retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }
            return retorno;
        }
        #endregion

        #region "Lista Operação"
        /// <summary>
        /// Insert-only import of operation types, keyed by item ID and the Monisat id. Existing
        /// rows keep their old description.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoListarOperacao(Configuracao pConfiguracao, int pGrupo, int pEmpresa, retornoWSMonisat pRetornoWS)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            try
            {
                if (pRetornoWS.erro)
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                }
                else
                {
                    retBuscaListas retBuscaListas = (new JavaScriptSerializer()).Deserialize<retBuscaListas>(pRetornoWS.xmlRetorno);

                    if (retBuscaListas.status.ToUpper() == "SUCCESS")
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        foreach (var item in retBuscaListas.@return)
                        {
                            var oGerenciadoraRisco_TipoOperacao = new DrateVio.Virtual.BLL.GerenciadoraRisco_TipoOperacao(conexao).SelectByPkGerenciadora(item.ID, (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat);

                            oGerenciadoraRisco_TipoOperacao.CodigoTipoOperacaoGerenciadoraRisco = item.ID;
                            oGerenciadoraRisco_TipoOperacao.Descricao = item.NOME;
                            oGerenciadoraRisco_TipoOperacao.idGerenciadoraRisco = (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat;

                            if (oGerenciadoraRisco_TipoOperacao.id <= 0)
                            {
                                oGerenciadoraRisco_TipoOperacao.id = new DrateVio.Virtual.BLL.GerenciadoraRisco_TipoOperacao(conexao).GeraSequencia();
                                oGerenciadoraRisco_TipoOperacao.DtInc = DateTime.Now;
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_TipoOperacao(conexao).Insert(oGerenciadoraRisco_TipoOperacao);
                            }
                        }
                    }
                    else
                    {
                        string cMensagemRejeicao = retBuscaListas.error.msg;
                        if (retBuscaListas.error.inconformidade != null)
                        {
                            retBuscaListas.error.inconformidade.ForEach(delegate (string x)
                            {
                                cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                            });
                        }
                        retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                        retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }
            return retorno;
        }
        #endregion

        #region "Lista Categoria de Reboque"
        /// <summary>
        /// Upserts trailer body categories into GerenciadoraRisco_Carroceria, with the item ID as
        /// CodigoTipocarGerenciadora and the usual DtInc or DtAlt stamp.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoListarCategoriaReboque(Configuracao pConfiguracao, int pGrupo, int pEmpresa, retornoWSMonisat pRetornoWS)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            try
            {
                if (pRetornoWS.erro)
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                }
                else
                {
                    retBuscaListas retBuscaListas = (new JavaScriptSerializer()).Deserialize<retBuscaListas>(pRetornoWS.xmlRetorno);

                    if (retBuscaListas.status.ToUpper() == "SUCCESS")
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        foreach (var item in retBuscaListas.@return)
                        {
                            var oGerenciadoraRisco_Carroceria = new DrateVio.Virtual.BLL.GerenciadoraRisco_Carroceria(conexao).SelectByPkGerenciadora(item.ID, (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat);

                            oGerenciadoraRisco_Carroceria.CodigoTipocarGerenciadora = item.ID;
                            oGerenciadoraRisco_Carroceria.Descricao = item.NOME;
                            oGerenciadoraRisco_Carroceria.idGerenciadoraRisco = (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat;

                            if (oGerenciadoraRisco_Carroceria.id <= 0)
                            {
                                oGerenciadoraRisco_Carroceria.id = new DrateVio.Virtual.BLL.GerenciadoraRisco_Carroceria(conexao).GeraSequencia();
                                oGerenciadoraRisco_Carroceria.DtInc = DateTime.Now;
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_Carroceria(conexao).Insert(oGerenciadoraRisco_Carroceria);
                            }
                            else
                            {
                                oGerenciadoraRisco_Carroceria.DtAlt = DateTime.Now;
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_Carroceria(conexao).Update(oGerenciadoraRisco_Carroceria);
                            }
                        }
                    }
                    else
                    {
                        string cMensagemRejeicao = retBuscaListas.error.msg;
                        if (retBuscaListas.error.inconformidade != null)
                        {
                            retBuscaListas.error.inconformidade.ForEach(delegate (string x)
                            {
                                cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                            });
                        }
                        retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                        retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }
            return retorno;
        }
        #endregion

        #region "Lista Categoria (Apolices)"
        /// <summary>
        /// Upserts insurance policies by item ID and the Monisat id. Grupo and empresa are written
        /// on every save but are not used to find the row, so the company that imports a given ID
        /// last owns it.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoListarApolices(Configuracao pConfiguracao, int pGrupo, int pEmpresa, retornoWSMonisat pRetornoWS)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            try
            {
                if (pRetornoWS.erro)
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                    retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                }
                else
                {
                    retBuscaListas retBuscaListas = (new JavaScriptSerializer()).Deserialize<retBuscaListas>(pRetornoWS.xmlRetorno);

                    if (retBuscaListas.status.ToUpper() == "SUCCESS")
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                        retorno.Mensagem = "Sucesso!";

                        foreach (var item in retBuscaListas.@return)
                        {
                            var oGerenciadoraRisco_Apolice = new DrateVio.Virtual.BLL.GerenciadoraRisco_Apolice(conexao).SelectByPkGerenciadora(item.ID, (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat);

                            oGerenciadoraRisco_Apolice.Codigoexterno = item.ID;
                            oGerenciadoraRisco_Apolice.Grupo = pGrupo;
                            oGerenciadoraRisco_Apolice.Empresa = pEmpresa;

                            // Descricao takes the APOLICE value; SEGURADORA and CORRETORA are
                            // stored alongside it unchanged.
                            oGerenciadoraRisco_Apolice.Descricao = item.APOLICE;
                            oGerenciadoraRisco_Apolice.Seguradora = item.SEGURADORA;
                            oGerenciadoraRisco_Apolice.Corretora = item.CORRETORA;
                            oGerenciadoraRisco_Apolice.idGerenciadoraRisco = (int)DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Monisat;

                            if (oGerenciadoraRisco_Apolice.id <= 0)
                            {
                                oGerenciadoraRisco_Apolice.id = new DrateVio.Virtual.BLL.GerenciadoraRisco_Apolice(conexao).GeraSequencia();
                                oGerenciadoraRisco_Apolice.DtInc = DateTime.Now;
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_Apolice(conexao).Insert(oGerenciadoraRisco_Apolice);
                            }
                            else
                            {
                                oGerenciadoraRisco_Apolice.DtAlt = DateTime.Now;
                                new DrateVio.Virtual.BLL.GerenciadoraRisco_Apolice(conexao).Update(oGerenciadoraRisco_Apolice);
                            }
                        }
                    }
                    else
                    {
                        string cMensagemRejeicao = retBuscaListas.error.msg;
                        if (retBuscaListas.error.inconformidade != null)
                        {
                            retBuscaListas.error.inconformidade.ForEach(delegate (string x)
                            {
                                cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x;
                            });
                        }
                        retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                        retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.Mensagem = ex.Message;
            }
            return retorno;
        }
        #endregion

        #endregion

        /// <summary>
        /// Result of one post. erro true means the HTTP call returned a non-2xx status or threw,
        /// and mensagem explains which. erro false means a 2xx reply, whose body, after the regex
        /// cleanup, is in xmlRetorno. xmlEnvio holds the JSON text exactly as posted.
        /// </summary>
        public class retornoWSMonisat
        {
            public bool erro { get; set; }
            public string mensagem { get; set; }
            public string xmlEnvio { get; set; }
            public string xmlRetorno { get; set; }
        }
    }
}
