/*
 * Wraps the Monytor WSGEOPE proxy. Each public operation runs four steps: a BLL.SolriRa.Monytor
 * builder turns stored data into a request object; a Transmitir method calls the proxy and packs
 * request XML, reply XML and an erro flag into RetornoMonytorWS; a GravarXML method stores that
 * exchange in the database and on disk; and a ProcessarRetorno method maps the reply to Sucesso or
 * Falha, sometimes also recording a new GR status. EnviarViagem chains the others: it loads the GR
 * record, makes sure the driver and each vehicle are registered, then opens the trip. The only
 * shared state is the constructor's connection.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.SolriRa;
using DrateVio.Virtual.Types.SolriRa.Monytor;
using DrateVio.Virtual.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace DrateVio.Virtual.Services.SolriRa
{
    /// <summary>
    /// Client for the Monytor cargo-monitoring web service. It checks and registers drivers and
    /// vehicles, opens trips, cancels them and queries their status. Each exchange is stored
    /// through the database helpers and written to disk by SaveXml. Public operations do not throw:
    /// failures come back as SituacaoEnvio.Falha with the exception message.
    /// </summary>
    public class Monytor
    {
        /// <summary>
        /// Connection handed to every BLL object created here (builders, GerenciamentoRisco,
        /// GerenciadoraRisco_Retornows) and to the static SolriRa helpers. Each of those is built
        /// per call inside a using block, so this instance holds no other state between calls.
        /// </summary>
        private OpenAccess.PelvivioConnection conexao;

        /// <summary>
        /// Only stores the connection; no service call or database access happens until an
        /// operation is invoked.
        /// </summary>
        public Monytor(OpenAccess.PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        #region Motorista
        /// <summary>
        /// Consult-then-register for a driver. The consultation always runs first. Its result is
        /// used only to choose a branch, so the caller either gets the registration's own result or
        /// a fresh success object. Both steps store their exchanges through their GravarXML
        /// methods, so one call can leave two database records and two files.
        /// </summary>
        public Types.SolriRa.RetornoWSMotorista ConsultarCadastrarMotorista(Types.SolriRa.Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
        {
            Types.SolriRa.RetornoWSMotorista oRetorno = new Types.SolriRa.RetornoWSMotorista();
            bool cadastrarMotoristra = false;

            //Consulta
            Types.SolriRa.RetornoWSMotorista oConsultaMotorista = ConsultarMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, pCodigoUsuario);
            // Any Falha from ConsultarMotorista leads to a registration attempt. That covers a
            // failure to build the request, a web-service error reported through erro, and a reply
            // saying the driver is not on file. All three come back as Falha, and this check does
            // not tell them apart.
            if (oConsultaMotorista.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                cadastrarMotoristra = true;

            if (cadastrarMotoristra)
            {
                //Enviar o cadastro
                return CadastrarMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, pCodigoUsuario);
            }
            else
            {
                // Reached only when the consultation returned Sucesso, which
                // ProcessarRetornoConsultarMotorista gives only when the reply said the record was
                // found. The consultation's own message is dropped in favour of this fixed text.
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                oRetorno.Mensagem = "Motorista cadastrado!";
                return oRetorno;
            }
        }

        /// <summary>
        /// Single lookup of a driver at Monytor. Steps run in order: build FindDriver, transmit,
        /// store, interpret. Each step is wrapped so that a failure ends the call with a Falha
        /// result instead of an exception. Storage happens before interpretation, so the exchange
        /// is kept even when interpretation later fails.
        /// </summary>
        public Types.SolriRa.RetornoWSMotorista ConsultarMotorista(Types.SolriRa.Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
        {
            Types.SolriRa.RetornoWSMotorista oRetorno = new Types.SolriRa.RetornoWSMotorista();

            #region Gerar XML
            Types.SolriRa.Monytor.RetornoMonytorWS oRetornoWS = null;
            Types.SolriRa.Monytor.FindDriver oFindDriver = new Types.SolriRa.Monytor.FindDriver();
            try
            {
                // The builder is disposed as soon as FindDriver is built; only pConfiguracao and
                // the driver identifier reach it. oFindDriver.Motorista, not pMotorista, later
                // names the stored record and file.
                using (BLL.SolriRa.Monytor.Motorista oBLL = new BLL.SolriRa.Monytor.Motorista(conexao))
                {
                    oFindDriver = oBLL.GerarFindDriver(pConfiguracao, pMotorista);
                }
            }
            catch (Exception ex)
            {
                // Error handling used throughout the file: the caller's Mensagem gets only
                // ex.Message, while the log entry gets message, inner exception and stack trace on
                // separate lines. Each part falls back to an empty string when null, so formatting
                // cannot fail on a missing inner exception or stack trace.
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cMensagemRetornoUsuario;
                return oRetorno;
            }
            #endregion

            #region Transmitir
            try
            {
                // TransmitirConsultaMotorista catches its own exceptions and reports them through
                // erro and mensagem. So this catch only sees errors raised outside that method's
                // try block. A service fault still reaches storage and processing, carried in the
                // returned object.
                oRetornoWS = TransmitirConsultaMotorista(pConfiguracao, oFindDriver);
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cMensagemRetornoUsuario;
                return oRetorno;
            }
            #endregion

            #region Gravar XML
            // Called outside any try block because GravarXMLConsultarMotorista catches and logs
            // its own errors. A storage failure therefore never changes what the caller receives.
            GravarXMLConsultarMotorista(pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, oFindDriver.Motorista, oRetornoWS, pCodigoUsuario);
            #endregion

            #region Processa Retorno
            try
            {
                // The reply is interpreted only after it has been stored. An exception while
                // interpreting becomes a Falha carrying that exception's message.
                return ProcessarRetornoConsultarMotorista(oRetornoWS);
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cMensagemRetornoUsuario;
                return oRetorno;
            }
            #endregion
        }

        /// <summary>
        /// Stores a driver consultation. The target depends on pSequenciaGerenciamentoRisco: a
        /// non-zero sequence goes through SaveXmlBD, keyed by sequence, operation and complement;
        /// zero inserts a free-standing row through SaveXmlBDGRRETWS. Either way a file is then
        /// written through SaveXml under the service name ConsultaMotorista.
        /// </summary>
        private void GravarXMLConsultarMotorista(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, Types.SolriRa.Monytor.RetornoMonytorWS pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                #region Gerar Mensagem de Retorno
                string cMensagem = null;
                if (pRetornoWS != null)
                {
                    try
                    {
                        // Builds the human-readable summary kept with the stored XML. The empty
                        // catch leaves cMensagem null if reading the flag fails, and the record is
                        // then stored without a summary.
                        if (pRetornoWS.AchouCadastro == false)
                            cMensagem = string.Format("Motorista {0} não está cadastrado na administradora Monytor.", pComplemento);
                        else
                            cMensagem = string.Format("Motorista {0} está cadastrado na administradora Monytor.", pComplemento);
                    }
                    catch { }
                }
                #endregion

                #region Grava XML
                string cComplemento = "";
                // A non-zero sequence ties the record to an existing GR. The consultation is filed
                // under Operacao.CadastroMotorista, the same operation value the registration
                // uses.
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    // File name part for a GR-linked exchange, e.g. sequence 5501 and driver M1
                    // give 5501_M1.
                    cComplemento = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco,
                                               Types.SolriRa.Enums.Operacao.CadastroMotorista,
                                               pComplemento,
                                               pRetornoWS.XmlEnvio,
                                               pRetornoWS.XmlRetorno, cMensagem);
                }
                else
                {
                    // Without a sequence the file name carries group, company, GR id, driver and
                    // the current time, e.g. 1_2_3_M1_143015. The HHmmss suffix keeps repeated
                    // consultations for the same driver apart within a day, though two in the same
                    // second share a name.
                    cComplemento = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    // This path always inserts a new row, unlike SaveXmlBD's update-or-insert, so
                    // each sequence-less consultation leaves its own record.
                    SaveXmlBDGRRETWS(pGrupo,
                                               pEmpresa,
                                               pIdGerenciadoraRisco,
                                               Types.SolriRa.Enums.Operacao.CadastroMotorista,
                                               pComplemento,
                                               pRetornoWS.XmlEnvio,
                                               pRetornoWS.XmlRetorno,
                                               cMensagem, pCodigoUsuario);
                }
                OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", OpenAccess.TipoMensagemLog.Informacao);

                // The disk copy is written after the database record. An exception in the database
                // write skips the file and goes to the catch below.
                SaveXml("ConsultaMotorista",
                              cComplemento,
                              pRetornoWS.XmlEnvio,
                              pRetornoWS.XmlRetorno);
                #endregion
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Maps a consultation reply to a caller result. The order matters: a transport or parse
        /// error (erro) wins over the found flag, so a reply that failed part-way through parsing
        /// is never read as found or not found.
        /// </summary>
        private Types.SolriRa.RetornoWSMotorista ProcessarRetornoConsultarMotorista(Types.SolriRa.Monytor.RetornoMonytorWS pRetornoWS)
        {
            Types.SolriRa.RetornoWSMotorista oRetorno = new Types.SolriRa.RetornoWSMotorista();
            // Consultation results never ask the caller for a further search; every branch below
            // leaves this false.
            oRetorno.EfetuarPesquisa = false;

            // erro is set only by the Transmit method's catch. When it is set, mensagem holds the
            // formatted exception text, and it is appended here for the caller.
            if (pRetornoWS.erro)
            {
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else if (pRetornoWS.AchouCadastro == true)
            {
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                oRetorno.Mensagem = "Motorista está cadastrado na administradora Monytor.";
            }
            else
            {
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = "Motorista não está cadastrado na administradora Monytor.";
            }
            return oRetorno;
        }


        /// <summary>
        /// Registers a driver at Monytor with the SavePeople call, using the same build, transmit,
        /// store and interpret sequence as ConsultarMotorista. pSequenciaGerenciamentoRisco is used
        /// only to decide how the exchange is stored; it does not reach the request.
        /// </summary>
        public Types.SolriRa.RetornoWSMotorista CadastrarMotorista(Types.SolriRa.Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
        {
            Types.SolriRa.RetornoWSMotorista oRetorno = new Types.SolriRa.RetornoWSMotorista();

            #region Gerar XML cadastro
            Types.SolriRa.Monytor.RetornoMonytorWS oRetornoWS = null;
            Types.SolriRa.Monytor.SavePeople oSavePeople = null;
            try
            {
                using (BLL.SolriRa.Monytor.Motorista oBLL = new BLL.SolriRa.Monytor.Motorista(conexao))
                {
                    // The SavePeople request is assembled by the builder from group, company, GR
                    // id and the driver identifier. Any lookup failure inside the builder surfaces
                    // here as an exception and ends the call with Falha.
                    oSavePeople = oBLL.GerarSavePeople(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista);
                }
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cMensagemRetornoUsuario;
                return oRetorno;
            }
            #endregion
            #region Transmitir
            try
            {
                oRetornoWS = TransmitirCadastrarMotorista(pConfiguracao, oSavePeople);
            }
            catch (Exception ex)
            {
                // When transmission throws, the attempt is still handed to storage, together with
                // the request object and a null reply, before the failure is returned. Storage
                // leaves the summary null for a null reply, and its own catch logs any error
                // raised while writing.
                GravarXMLCadastroMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, oSavePeople, null, pCodigoUsuario);

                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cMensagemRetornoUsuario;
                return oRetorno;
            }
            #endregion

            #region Gravar XML Cadastro
            // Normal path: the request and the reply (whose XmlEnvio and XmlRetorno were filled by
            // the Transmit method) are stored before the return code is interpreted.
            GravarXMLCadastroMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, oSavePeople, oRetornoWS, pCodigoUsuario);
            #endregion

            #region Processa Retorno
            try
            {
                return ProcessarRetornoCadastrarMotorista(oRetornoWS);
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cMensagemRetornoUsuario;
                return oRetorno;
            }
            #endregion
        }

        /// <summary>
        /// Stores a driver registration under Operacao.CadastroMotorista with pComplemento as
        /// complement. When a consultation for the same GR sequence was stored with the same
        /// complement, SaveXmlBD finds that row and overwrites its XML and summary. The file copy
        /// stays separate because it goes to the CadastroMotorista service folder, not
        /// ConsultaMotorista. pConfiguracao and pCadastroMotorista are received but not read here.
        /// </summary>
        private void GravarXMLCadastroMotorista(Types.SolriRa.Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, Types.SolriRa.Monytor.SavePeople pCadastroMotorista, Types.SolriRa.Monytor.RetornoMonytorWS pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                #region Gerar Mensagem de Retorno
                string cMensagem = null;
                if (pRetornoWS != null)
                {
                    try
                    {
                        // Only return code 0 gets the Sucesso prefix; any other code, e.g. -10, is
                        // stored as "Rejeitado pela gerenciadora de risco: Motorista inválido ou
                        // inexistente".
                        if (pRetornoWS.CodigoRetornoCadatro == 0)
                            cMensagem = string.Format("Sucesso: {0}", GetMensagemRetornoCadastroMotorista(pRetornoWS.CodigoRetornoCadatro));
                        else
                            cMensagem = string.Format("Rejeitado pela gerenciadora de risco: {0}", GetMensagemRetornoCadastroMotorista(pRetornoWS.CodigoRetornoCadatro));
                    }
                    catch { }
                }
                #endregion

                #region Grava XML
                string cComplemento = "";
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    cComplemento = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco,
                                               Types.SolriRa.Enums.Operacao.CadastroMotorista,
                                               pComplemento,
                                               pRetornoWS.XmlEnvio,
                                               pRetornoWS.XmlRetorno, cMensagem);
                }
                else
                {
                    cComplemento = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo,
                                               pEmpresa,
                                               pIdGerenciadoraRisco,
                                               Types.SolriRa.Enums.Operacao.CadastroMotorista,
                                               pComplemento,
                                               pRetornoWS.XmlEnvio,
                                               pRetornoWS.XmlRetorno,
                                               cMensagem, pCodigoUsuario);
                }
                OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", OpenAccess.TipoMensagemLog.Informacao);

                // Files land in the CadastroMotorista folder, named like the consultation files:
                // sequence_driver, or group_company_GR_driver_time.
                SaveXml("CadastroMotorista",
                              cComplemento,
                              pRetornoWS.XmlEnvio,
                              pRetornoWS.XmlRetorno);
                #endregion
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Translates a numeric Monytor return code into a Portuguese message through a fixed
        /// switch. The table covers 0, -1 to -34, and the positive 34. Anything else falls to
        /// default, so the method never returns an empty string.
        /// </summary>
        private string GetMensagemRetornoCadastroMotorista(int pCodigoRetorno)
        {
            string mensagem = string.Empty;

            switch (pCodigoRetorno)
            {
                case 0:
                    mensagem = "Cadastro efetuado com sucesso.";
                    break;
                case -1:
                    mensagem = "Erros diversos.";
                    break;
                case -2:
                    mensagem = "Cidade de Origem inválida ou inexistente";
                    break;
                case -3:
                    mensagem = "UF de Origem inválida ou inexistente";
                    break;
                case -4:
                    mensagem = "Número de Origem inválido";
                    break;
                case -5:
                    mensagem = "CEP de Origem inválido";
                    break;
                case -6:
                    mensagem = "Cidade de Destino inválido ou inexistente";
                    break;
                case -7:
                    mensagem = "UF de Destino inválido";
                    break;
                case -8:
                    mensagem = "Número de Destino inválido";
                    break;
                case -9:
                    mensagem = "CEP de Destino inválido";
                    break;
                case -10:
                    mensagem = "Motorista inválido ou inexistente";
                    break;
                case -11:
                    mensagem = "Veículo inválido ou inexistente";
                    break;
                case -12:
                    mensagem = "Data de Início inválida";
                    break;
                case -13:
                    mensagem = "Data Prevista para Chagada inválida";
                    break;
                case -14:
                    mensagem = "Código Empresa ou Senha inválida";
                    break;
                case -15:
                    mensagem = "Intervalo de Posição inválido";
                    break;
                case -16:
                    mensagem = "Logradouro de Origem inválido";
                    break;
                case -17:
                    mensagem = "Logradouro de Destino inválido";
                    break;
                case -18:
                    mensagem = "Viagem Já Existente";
                    break;
                case -19:
                    mensagem = "Cadastro do Motorista Vencido";
                    break;
                case -20:
                    mensagem = "Cadastro do Veículo Vencido";
                    break;
                case -21:
                    mensagem = "Email Errado";
                    break;
                case -22:
                    mensagem = "Parâmetros Faltando";
                    break;
                case -23:
                    mensagem = "Erro no Número da Nota Fiscal";
                    break;
                case -24:
                    mensagem = "Checklist do Veículo Inexistente";
                    break;
                case -25:
                    mensagem = "Checklist do Veículo Vencido";
                    break;
                case -26:
                    mensagem = "Cadastro e Pesquisa do Motorista Vencido";
                    break;
                case -27:
                    mensagem = "Cadastro e Pesquisa do Motorista Inexistente";
                    break;
                case -28:
                    mensagem = "Rota Não Cadastrada";
                    break;
                case -29:
                    mensagem = "Embarcador Não Cadastrado";
                    break;
                case -30:
                    mensagem = "Fora da Regras de PGR";
                    break;
                case -31:
                    mensagem = "Produto Não Cadastrado";
                    break;
                case -32:
                    mensagem = "Valor do Produto Excede o PGR";
                    break;
                case -33:
                    mensagem = "Sem Posicionamento Automático";
                    break;
                case -34:
                    mensagem = "Solicitação de Monitoramento não pode ser cancelada, já foi aceita";
                    break;
                // The only positive code in the table, here worded as a cancellation success.
                // ProcessarRetornoCadastrarMotorista treats any non-negative code as success, so a
                // 34 from SavePeople would read "Sucesso: Solicitação de Monitoramento foi
                // Cancelada com Sucesso!".
                case 34:
                    mensagem = "Solicitação de Monitoramento foi Cancelada com Sucesso!";
                    break;
                // Unlisted codes keep their number in the text, e.g. -40 gives "Código de erro
                // (-40) não tratado".
                default:
                    mensagem = string.Format("Código de erro ({0}) não tratado", pCodigoRetorno);
                    break;
            }
            return mensagem;
        }

        /// <summary>
        /// Maps a SavePeople reply to a caller result. erro is checked first, then the sign of
        /// CodigoRetornoCadatro decides success or rejection; the text for either comes from
        /// GetMensagemRetornoCadastroMotorista.
        /// </summary>
        private Types.SolriRa.RetornoWSMotorista ProcessarRetornoCadastrarMotorista(Types.SolriRa.Monytor.RetornoMonytorWS pRetornoWS)
        {
            Types.SolriRa.RetornoWSMotorista oRetorno = new Types.SolriRa.RetornoWSMotorista();
            oRetorno.EfetuarPesquisa = false;

            if (pRetornoWS.erro)
            {
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else if (pRetornoWS.CodigoRetornoCadatro >= 0)
            {
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                oRetorno.Mensagem = string.Format("Sucesso: {0}", GetMensagemRetornoCadastroMotorista(pRetornoWS.CodigoRetornoCadatro));
            }
            else
            {
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + GetMensagemRetornoCadastroMotorista(pRetornoWS.CodigoRetornoCadatro);
            }
            return oRetorno;
        }


        #endregion

        #region Veiculo
        /// <summary>
        /// Vehicle counterpart of ConsultarCadastrarMotorista. A Falha from ConsultarVeiculo, for
        /// any reason, triggers CadastrarVeiculo. Otherwise a fixed success is returned.
        /// EnviarViagem calls this once for the tractor and once for each non-empty trailer plate.
        /// </summary>
        public Types.SolriRa.RetornoWSVeiculo ConsultarCadastrarVeiculo(Types.SolriRa.Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pVeiculo, int pCodigoUsuario)
        {
            Types.SolriRa.RetornoWSVeiculo oRetorno = new Types.SolriRa.RetornoWSVeiculo();
            bool cadastrarVeiculo = false;

            //Consulta
            Types.SolriRa.RetornoWSVeiculo oConsultaVeiculo = ConsultarVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, pCodigoUsuario);
            if (oConsultaVeiculo.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                cadastrarVeiculo = true;

            if (cadastrarVeiculo)
            {
                //Enviar o cadastro
                return CadastrarVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, pCodigoUsuario);
            }
            else
            {
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                oRetorno.Mensagem = "Veículo cadastrado!";
                return oRetorno;
            }
        }

        /// <summary>
        /// Looks up one vehicle plate at Monytor through FindCar, with the same four guarded steps
        /// as ConsultarMotorista. Failures in building or transmitting return Falha before anything
        /// is stored.
        /// </summary>
        public Types.SolriRa.RetornoWSVeiculo ConsultarVeiculo(Types.SolriRa.Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pVeiculo, int pCodigoUsuario)
        {
            Types.SolriRa.RetornoWSVeiculo oRetorno = new Types.SolriRa.RetornoWSVeiculo();

            #region Gerar XML
            Types.SolriRa.Monytor.FindCar oFindCar = new Types.SolriRa.Monytor.FindCar();
            Types.SolriRa.Monytor.RetornoMonytorWS oRetornoWS = null;
            try
            {
                using (BLL.SolriRa.Monytor.Veiculo oBLL = new BLL.SolriRa.Monytor.Veiculo(conexao))
                {
                    // Unlike GerarFindDriver, this builder receives group, company, GR id,
                    // sequence and user as well as the plate and configuration.
                    oFindCar = oBLL.GerarFindCar(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, pCodigoUsuario);
                }
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cMensagemRetornoUsuario;
                return oRetorno;
            }
            #endregion

            #region Transmitir
            try
            {
                oRetornoWS = TransmitirConsultaVeiculo(pConfiguracao, oFindCar);
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cMensagemRetornoUsuario;
                return oRetorno;
            }
            #endregion

            #region Gravar XML
            // Storage is keyed by pVeiculo as given by the caller, not by a field of the built
            // request.
            GravarXMLConsultarVeiculo(pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, oRetornoWS, pCodigoUsuario);
            #endregion

            #region Processa Retorno
            try
            {
                return ProcessarRetornoConsultarVeiculo(oRetornoWS);
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cMensagemRetornoUsuario;
                return oRetorno;
            }
            #endregion
        }

        /// <summary>
        /// Stores a vehicle consultation under Operacao.CadastraVeiculo with the plate as
        /// complement. That is exactly the key GravarXMLCadastrarVeiculo uses, so under a GR
        /// sequence a registration that follows overwrites this row through SaveXmlBD. The disk
        /// copies differ by service name (ConsultaVeiculo and CadastraVeiculo).
        /// </summary>
        private void GravarXMLConsultarVeiculo(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, Types.SolriRa.Monytor.RetornoMonytorWS pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                #region Gerar Mensagem de Retorno
                string cMensagem = null;
                if (pRetornoWS != null)
                {
                    try
                    {
                        if (pRetornoWS.AchouCadastro == true)
                            cMensagem = string.Format("Veículo {0} está cadastrado na administradora Monytor.", pComplemento);
                        else
                            cMensagem = string.Format("Veículo {0} não está cadastrado na administradora Monytor.", pComplemento);
                    }
                    catch { }
                }
                #endregion

                #region Grava XML
                string cComplemento = "";
                // A zero sequence means no GR record exists to attach to, so the sequence-less
                // table path below is taken instead.
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    cComplemento = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco,
                                               Types.SolriRa.Enums.Operacao.CadastraVeiculo,
                                               pComplemento,
                                               pRetornoWS.XmlEnvio,
                                               pRetornoWS.XmlRetorno, cMensagem);
                }
                else
                {
                    // Example file name without a sequence: group 1, company 2, GR id 3, plate
                    // ABC1234 at 09:05:07 give 1_2_3_ABC1234_090507.
                    cComplemento = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo,
                                               pEmpresa,
                                               pIdGerenciadoraRisco,
                                               Types.SolriRa.Enums.Operacao.CadastraVeiculo,
                                               pComplemento,
                                               pRetornoWS.XmlEnvio,
                                               pRetornoWS.XmlRetorno,
                                               cMensagem, pCodigoUsuario);
                }
                OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", OpenAccess.TipoMensagemLog.Informacao);

                // Runs after the database step; if that step throws, no file is written and the
                // catch only logs.
                SaveXml("ConsultaVeiculo",
                              cComplemento,
                              pRetornoWS.XmlEnvio,
                              pRetornoWS.XmlRetorno);
                #endregion
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Same mapping as the driver consultation: erro first, then the found flag. A not-found
        /// reply becomes Falha, and that is what makes ConsultarCadastrarVeiculo go on to register.
        /// </summary>
        private Types.SolriRa.RetornoWSVeiculo ProcessarRetornoConsultarVeiculo(Types.SolriRa.Monytor.RetornoMonytorWS pRetornoWS)
        {
            Types.SolriRa.RetornoWSVeiculo oRetorno = new Types.SolriRa.RetornoWSVeiculo();
            oRetorno.EfetuarPesquisa = false;

            if (pRetornoWS.erro)
            {
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else if (pRetornoWS.AchouCadastro == true)
            {
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                oRetorno.Mensagem = "Veículo está cadastrado na administradora Monytor.";
            }
            else
            {
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = "Veículo não está cadastrado na administradora Monytor.";
            }
            return oRetorno;
        }


        /// <summary>
        /// Registers a vehicle at Monytor with SaveCar. The vehicle data is read from the GR tables
        /// first, keyed by group, company, GR id and plate, and only then turned into a SaveCar
        /// request. Unlike CadastrarMotorista, a transmission exception returns without storing
        /// anything.
        /// </summary>
        public Types.SolriRa.RetornoWSVeiculo CadastrarVeiculo(Types.SolriRa.Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pVeiculo, int pCodigoUsuario)
        {
            Types.SolriRa.RetornoWSVeiculo oRetorno = new Types.SolriRa.RetornoWSVeiculo();

            #region Gerar XML cadastro
            Types.SolriRa.Monytor.SaveCar oSaveCar = new Types.SolriRa.Monytor.SaveCar();
            Types.SolriRa.Monytor.RetornoMonytorWS oRetornoWS = null;
            Types.SolriRa.GerenciamentoRiscoSelectVeiculoRetorno oRetornoGerenciamentoRiscoSelect = null;
            try
            {
                using (GerenciamentoRisco oGerenciamentoRiscoBLL = new GerenciamentoRisco(conexao))
                {
                    // SelectGerenciamentoRiscoVeiculo reports problems through an Erro flag
                    // instead of throwing. This turns the flag into an exception, so the catch
                    // below returns its Mensagem as the caller's Falha text.
                    oRetornoGerenciamentoRiscoSelect = oGerenciamentoRiscoBLL.SelectGerenciamentoRiscoVeiculo(pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo);
                    if (oRetornoGerenciamentoRiscoSelect.Erro)
                        throw new Exception(oRetornoGerenciamentoRiscoSelect.Mensagem);
                }

                using (BLL.SolriRa.Monytor.Veiculo oBLL = new BLL.SolriRa.Monytor.Veiculo(conexao))
                {
                    // The builder receives the looked-up vehicle row, not the plate, so every
                    // SaveCar field comes from that row plus the configuration.
                    oSaveCar = oBLL.GerarSaveCar(pConfiguracao, oRetornoGerenciamentoRiscoSelect);
                }
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cMensagemRetornoUsuario;
                return oRetorno;
            }
            #endregion
            #region Transmitir
            try
            {
                // TransmitirCadastroVeiculo catches service errors itself, so a failed call
                // usually arrives here as a RetornoMonytorWS with erro set.
                oRetornoWS = TransmitirCadastroVeiculo(pConfiguracao, oSaveCar);
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cMensagemRetornoUsuario;
                return oRetorno;
            }
            #endregion

            #region Gravar XML Cadastro
            // Stored with the caller's plate as complement and the GR sequence as key, before the
            // return code is interpreted.
            GravarXMLCadastrarVeiculo(pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, oRetornoWS, pCodigoUsuario);
            #endregion

            #region Processa Retorno
            try
            {
                return ProcessarRetornoCadastrarVeiculo(oRetornoWS);
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = cMensagemRetornoUsuario;
                return oRetorno;
            }
            #endregion
        }

        /// <summary>
        /// Stores a vehicle registration. The summary uses GetMensagemRetornoCadastroVeiculo, whose
        /// table is shorter than the driver one, so most negative codes are stored as "Código de
        /// erro (n) não tratado".
        /// </summary>
        private void GravarXMLCadastrarVeiculo(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, Types.SolriRa.Monytor.RetornoMonytorWS pRetornoWS, int pCodigoUsuario)
        {
            try
            {
                #region Gerar Mensagem de Retorno
                string cMensagem = null;
                if (pRetornoWS != null)
                {
                    try
                    {
                        // Code 0 is labelled Sucesso; every other code, e.g. -2, gets "Rejeitado
                        // pela gerenciadora de risco: Cidade de Origem inválida".
                        if (pRetornoWS.CodigoRetornoCadatro == 0)
                            cMensagem = string.Format("Sucesso: {0}", GetMensagemRetornoCadastroVeiculo(pRetornoWS.CodigoRetornoCadatro));
                        else
                            cMensagem = string.Format("Rejeitado pela gerenciadora de risco: {0}", GetMensagemRetornoCadastroVeiculo(pRetornoWS.CodigoRetornoCadatro));
                    }
                    catch { }
                }
                #endregion

                #region Grava XML
                string cComplemento = "";
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    cComplemento = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco,
                                               Types.SolriRa.Enums.Operacao.CadastraVeiculo,
                                               pComplemento,
                                               pRetornoWS.XmlEnvio,
                                               pRetornoWS.XmlRetorno, cMensagem);
                }
                else
                {
                    cComplemento = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo,
                                               pEmpresa,
                                               pIdGerenciadoraRisco,
                                               Types.SolriRa.Enums.Operacao.CadastraVeiculo,
                                               pComplemento,
                                               pRetornoWS.XmlEnvio,
                                               pRetornoWS.XmlRetorno,
                                               cMensagem, pCodigoUsuario);
                }
                OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", OpenAccess.TipoMensagemLog.Informacao);

                SaveXml("CadastraVeiculo",
                              cComplemento,
                              pRetornoWS.XmlEnvio,
                              pRetornoWS.XmlRetorno);
                #endregion
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Maps a SaveCar reply. Only code exactly 0 counts as success here; any other code,
        /// positive or negative, is a rejection.
        /// </summary>
        private Types.SolriRa.RetornoWSVeiculo ProcessarRetornoCadastrarVeiculo(Types.SolriRa.Monytor.RetornoMonytorWS pRetornoWS)
        {
            Types.SolriRa.RetornoWSVeiculo oRetorno = new Types.SolriRa.RetornoWSVeiculo();
            oRetorno.EfetuarPesquisa = false;

            if (pRetornoWS.erro)
            {
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else if (pRetornoWS.CodigoRetornoCadatro == 0)
            {
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                oRetorno.Mensagem = string.Format("Sucesso: {0}", GetMensagemRetornoCadastroVeiculo(pRetornoWS.CodigoRetornoCadatro));
            }
            else
            {
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + GetMensagemRetornoCadastroVeiculo(pRetornoWS.CodigoRetornoCadatro);
            }
            return oRetorno;
        }

        /// <summary>
        /// Small code table for vehicle registration: only 0, -1 and -2 have texts. Everything
        /// else, e.g. -11, becomes "Código de erro (-11) não tratado".
        /// </summary>
        private string GetMensagemRetornoCadastroVeiculo(int pCodigoRetorno)
        {
            string mensagem = string.Empty;

            switch (pCodigoRetorno)
            {
                case 0:
                    mensagem = "Cadastro efetuado com sucesso.";
                    break;
                case -1:
                    mensagem = "Erros diversos.";
                    break;
                case -2:
                    mensagem = "Cidade de Origem inválida";
                    break;
                default:
                    mensagem = string.Format("Código de erro ({0}) não tratado", pCodigoRetorno);
                    break;
            }
            return mensagem;
        }
        #endregion

        #region Solicitar Monitoramento
        /// <summary>
        /// Opens a monitored trip for a GR. The order is fixed: load the GR header, products,
        /// deliveries and configuration; ensure the driver, the tractor and up to three trailers
        /// are registered; build OpenEntregas; transmit; store; interpret. Only the loading, build,
        /// transmit and interpret stages can end the call early with Falha. The returned object is
        /// named oCancelaMonitoramento, but it carries the send result.
        /// </summary>
        public Types.SolriRa.RetornoWSDrateVio EnviarViagem(List<Types.SolriRa.DUVResumido> pDUVList)
        {
            Types.SolriRa.RetornoWSDrateVio oCancelaMonitoramento = new Types.SolriRa.RetornoWSDrateVio();
            Types.SolriRa.GerenciamentoRiscoSelectRetorno oGerenciamentoRiscoSelect = null;
            List<Types.SolriRa.GerenciamentoRiscoSelectProdutosRetorno> oGerenciamentoRiscoProdutosSelectList = null;
            List<Types.SolriRa.GerenciamentoRiscoSelectEntregasRetorno> oGerenciamentoRiscoEntregasSelect = null;
            Types.SolriRa.Configuracao oConfiguracao;
            Types.SolriRa.Monytor.OpenEntregas oOpenEntregas;
            List<string> mensagemList = new List<string>();
            long pSequenciaGerenciamentoRisco = 0;
            // -1000 is the value meaning no reply was received. GravarXMLAutorizacaoEmbarque
            // compares against it to decide whether a reply exists to serialize and describe.
            long pRetornoWS = -1000;
            try { 
                // Only the first DUV in the list is read, and only its SequenciaGR. An empty or
                // null list makes this line throw, and the catch returns Falha with that
                // exception's message.
                pSequenciaGerenciamentoRisco = pDUVList.FirstOrDefault().SequenciaGR;
                using (BLL.GerenciamentoRisco oGerenciamentoRiscoBLL = new BLL.GerenciamentoRisco(conexao))
                {
                    oGerenciamentoRiscoSelect = oGerenciamentoRiscoBLL.SelectGerenciamentoRisco(pSequenciaGerenciamentoRisco);
                    oGerenciamentoRiscoProdutosSelectList = oGerenciamentoRiscoBLL.SelectGerenciamentoRiscoProdutos(pSequenciaGerenciamentoRisco);
                    oGerenciamentoRiscoEntregasSelect = oGerenciamentoRiscoBLL.SelectGerenciamentoRiscoEntregas(pSequenciaGerenciamentoRisco);
                }

                // Configuration (service URL and login) is resolved from the GR sequence and then
                // used for every service call that follows.
                oConfiguracao = BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, pSequenciaGerenciamentoRisco);
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oCancelaMonitoramento.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oCancelaMonitoramento.Mensagem = cMensagemRetornoUsuario;
                return oCancelaMonitoramento;
            }

            // The registration checks run in their own try block. Failures are only collected in
            // mensagemList with a bracketed tag, and an exception is only logged, so the trip is
            // still built and sent whatever happens here.
            try
            {
                // The driver is identified by MotoristaCpf. The GR's inclusion user is passed as
                // the acting user for any sequence-less storage.
                Types.SolriRa.RetornoWSMotorista oRetornoMotorista = this.ConsultarCadastrarMotorista(oConfiguracao, oGerenciamentoRiscoSelect.GrupoDocumentoOrigem, oGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, oGerenciamentoRiscoSelect.IdGerenciadoraRisco, pSequenciaGerenciamentoRisco, oGerenciamentoRiscoSelect.MotoristaCpf, oGerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                if (oRetornoMotorista.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                    mensagemList.Add("[CADASTRO MOTORISTA]: " + oRetornoMotorista.Mensagem);

                // The tractor plate (Veiculo) is always checked; its result is tagged CAVALO in
                // mensagemList.
                Types.SolriRa.RetornoWSVeiculo oRetornoVeiculoCavalo = this.ConsultarCadastrarVeiculo(oConfiguracao, oGerenciamentoRiscoSelect.GrupoDocumentoOrigem, oGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, oGerenciamentoRiscoSelect.IdGerenciadoraRisco, pSequenciaGerenciamentoRisco, oGerenciamentoRiscoSelect.Veiculo, oGerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                if (oRetornoVeiculoCavalo.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                    mensagemList.Add("[CADASTRO VEÍCULO CAVALO]: " + oRetornoVeiculoCavalo.Mensagem);

                // Trailer plates are optional. Each of Carreta1 to Carreta3 is checked only when
                // it is neither null nor empty, so a GR with one trailer makes exactly one extra
                // consult-or-register call.
                if (!string.IsNullOrEmpty(oGerenciamentoRiscoSelect.Carreta1))
                {
                    Types.SolriRa.RetornoWSVeiculo oRetornoVeiculoCarreta1 = this.ConsultarCadastrarVeiculo(oConfiguracao, oGerenciamentoRiscoSelect.GrupoDocumentoOrigem, oGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, oGerenciamentoRiscoSelect.IdGerenciadoraRisco, pSequenciaGerenciamentoRisco, oGerenciamentoRiscoSelect.Carreta1, oGerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                    if (oRetornoVeiculoCarreta1.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                        mensagemList.Add("[CADASTRO VEÍCULO CARRETA1]: " + oRetornoVeiculoCarreta1.Mensagem);
                }

                if (!string.IsNullOrEmpty(oGerenciamentoRiscoSelect.Carreta2))
                {
                    Types.SolriRa.RetornoWSVeiculo oRetornoVeiculoCarreta2 = this.ConsultarCadastrarVeiculo(oConfiguracao, oGerenciamentoRiscoSelect.GrupoDocumentoOrigem, oGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, oGerenciamentoRiscoSelect.IdGerenciadoraRisco, pSequenciaGerenciamentoRisco, oGerenciamentoRiscoSelect.Carreta2, oGerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                    if (oRetornoVeiculoCarreta2.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                        mensagemList.Add("[CADASTRO VEÍCULO CARRETA2]: " + oRetornoVeiculoCarreta2.Mensagem);
                }

                if (!string.IsNullOrEmpty(oGerenciamentoRiscoSelect.Carreta3))
                {
                    Types.SolriRa.RetornoWSVeiculo oRetornoVeiculoCarreta3 = this.ConsultarCadastrarVeiculo(oConfiguracao, oGerenciamentoRiscoSelect.GrupoDocumentoOrigem, oGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, oGerenciamentoRiscoSelect.IdGerenciadoraRisco, pSequenciaGerenciamentoRisco, oGerenciamentoRiscoSelect.Carreta3, oGerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                    if (oRetornoVeiculoCarreta3.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                        mensagemList.Add("[CADASTRO VEÍCULO CARRETA3]: " + oRetornoVeiculoCarreta3.Mensagem);
                }
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
            }

            #region Gerar open entregas
            try
            {
                using (BLL.SolriRa.Monytor.Viagem oBLL = new BLL.SolriRa.Monytor.Viagem(conexao))
                {
                    // The trip request is built from the GR header, the product list and the
                    // delivery list loaded at the start. A failure here ends the call before
                    // anything is sent.
                    oOpenEntregas = oBLL.GerarOpenEntregas(oConfiguracao, oGerenciamentoRiscoSelect, oGerenciamentoRiscoProdutosSelectList, oGerenciamentoRiscoEntregasSelect);
                }
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oCancelaMonitoramento.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oCancelaMonitoramento.Mensagem = cMensagemRetornoUsuario;
                return oCancelaMonitoramento;
            }
            #endregion
            #region Transmitir SoliciatarMonitoramento
            // Cadastrar
            try
            {
                // TransmitirViagem has no catch of its own, so proxy or network errors land in
                // this catch and return Falha. pRetornoWS keeps -1000 in that case, and nothing is
                // stored.
                pRetornoWS = TransmitirViagem(oConfiguracao, oOpenEntregas);
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oCancelaMonitoramento.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oCancelaMonitoramento.Mensagem = cMensagemRetornoUsuario;
                return oCancelaMonitoramento;
            }
            #endregion
            #region Gravar XML
            // Called outside a try block because it catches and logs its own errors. It receives
            // the raw numeric reply, not a RetornoMonytorWS.
            GravarXMLAutorizacaoEmbarque(pSequenciaGerenciamentoRisco, oOpenEntregas, pRetornoWS);
            #endregion
            #region Processa Retorno
            try
            {
                // Interpretation also writes the GR status in the database, so a failure there
                // returns Falha even after the trip was opened at Monytor.
                return ProcessarRetornoEnviarViagem(pRetornoWS, oGerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oCancelaMonitoramento.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oCancelaMonitoramento.Mensagem = cMensagemRetornoUsuario;
                return oCancelaMonitoramento;
            }
            #endregion
        }

        /// <summary>
        /// Stores an OpenSM_NT_APPEntregas exchange. Unlike the other GravarXML methods, it
        /// serializes the request and reply itself, because the Transmit method returns a bare
        /// number. It always uses SaveXmlBD, so the record is keyed by GR sequence with complement
        /// "GerenciamentoRisco".
        /// </summary>
        private void GravarXMLAutorizacaoEmbarque(long pSequenciaGerenciamentoRisco, Types.SolriRa.Monytor.OpenEntregas pOpenEntregas, long pRetornoWS)
        {
            try
            {
                #region Gerar Mensagem de Retorno
                XmlDocument pXmlEnvio = null;
                XmlDocument pXmlRetorno = null;
                string cMensagem = null;

                if (pOpenEntregas != null)
                {
                    try
                    {
                        // Serialization errors are swallowed here, leaving pXmlEnvio null; the
                        // outer catch then logs whatever that causes below.
                        pXmlEnvio = Util.Helpers.Serializacao.Serialize(pOpenEntregas);
                    }
                    catch { }
                }

                // The reply is serialized and described only when a real value came back, i.e.
                // anything other than the -1000 starting value.
                if (pRetornoWS != -1000)
                {
                    try
                    {
                        pXmlRetorno = Util.Helpers.Serializacao.Serialize(pRetornoWS);
                    }
                    catch { }

                    // A positive value is the trip number, e.g. 987654 gives "Gerenciamento de
                    // risco enviado. Nr: 987654". Zero and negatives go through
                    // GetTratamentoRetornoMonytor, e.g. -18 gives "StatusService: -18, Mensagem:
                    // -18 - Viagem Já Existente".
                    if (pRetornoWS > 0)
                        cMensagem = string.Format("Gerenciamento de risco enviado. Nr: {0}", pRetornoWS);
                    else
                        cMensagem = GetTratamentoRetornoMonytor(pRetornoWS);
                }
                #endregion

                // Each new send for the same sequence finds the existing row under
                // EnviarParaGerenciadora and "GerenciamentoRisco" and updates it, so the database
                // keeps only the latest request and reply.
                SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.EnviarParaGerenciadora, "GerenciamentoRisco", pXmlEnvio.InnerXml, pXmlRetorno.InnerXml, cMensagem);
                OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", OpenAccess.TipoMensagemLog.Informacao);

                // The file is named by the sequence alone, under the SolicitarMonitoramento
                // service folder.
                SaveXml("SolicitarMonitoramento",
                              pSequenciaGerenciamentoRisco.ToString(),
                              pXmlEnvio.InnerXml,
                              pXmlRetorno.InnerXml);

            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;

                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);

            }
        }

        /// <summary>
        /// Formats a trip-opening return code for people. Each text repeats its own code, and the
        /// whole is wrapped as "StatusService: code, Mensagem: text". For example -28 gives
        /// "StatusService: -28, Mensagem: -28 - Rota Não Cadastrada". Codes outside 0 to -33 get
        /// "Mensagem não tratata" but still show their number. It is public and is also used by
        /// ProcessarRetornoEnviarViagem.
        /// </summary>
        public string GetTratamentoRetornoMonytor(long pCodigoErro)
        {
            string mensagem = string.Empty;

            switch (pCodigoErro)
            {
                case -1:
                    mensagem = "-1 - Erros Diversos";
                    break;
                case 0:
                    mensagem = "0 - Abertura efetuada com Sucesso";
                    break;
                case -2:
                    mensagem = "-2 - Cidade de Origem inválida ou inexistente";
                    break;
                case -3:
                    mensagem = "-3 - UF de Origem inválida ou inexistente";
                    break;
                case -4:
                    mensagem = "-4 - Número de Origem inválido";
                    break;
                case -5:
                    mensagem = "-5 - CEP de Origem inválido";
                    break;
                case -6:
                    mensagem = "-6 - Cidade de Destino inválido ou inexistente";
                    break;
                case -7:
                    mensagem = "-7 - UF de Destino inválido";
                    break;
                case -8:
                    mensagem = "-8 - Número de Destino inválido";
                    break;
                case -9:
                    mensagem = "-9 - CEP de Destino inválido";
                    break;
                case -10:
                    mensagem = "-10 - Motorista inválido ou inexistente";
                    break;
                case -11:
                    mensagem = "-11 - Veículo inválido ou inexistente";
                    break;
                case -12:
                    mensagem = "-12 - Data de Início inválida";
                    break;
                case -13:
                    mensagem = "-13 - Data Prevista para Chagada inválida";
                    break;
                case -14:
                    mensagem = "-14 - Código Empresa ou Senha inválida";
                    break;
                case -15:
                    mensagem = "-15 - Intervalo de Posição inválido";
                    break;
                case -16:
                    mensagem = "-16 - Logradouro de Origem inválido";
                    break;
                case -17:
                    mensagem = "-17 - Logradouro de Destino inválido";
                    break;
                case -18:
                    mensagem = "-18 - Viagem Já Existente";
                    break;
                case -19:
                    mensagem = "-19 - Cadastro do Motorista Vencido";
                    break;
                case -20:
                    mensagem = "-20 - Cadastro do Veículo Vencido";
                    break;
                case -21:
                    mensagem = "-21 - Email Errado";
                    break;
                case -22:
                    mensagem = "-22 - Parâmetros Faltando";
                    break;
                case -23:
                    mensagem = "-23 - Erro no Número da Nota Fiscal";
                    break;
                case -24:
                    mensagem = "-24 - Checklist do Veículo Inexistente";
                    break;
                case -25:
                    mensagem = "-25 - Checklist do Veículo Vencido";
                    break;
                case -26:
                    mensagem = "-26 - Cadastro e Pesquisa do Motorista Vencido";
                    break;
                case -27:
                    mensagem = "-27 - Cadastro e Pesquisa do Motorista Inexistente";
                    break;
                case -28:
                    mensagem = "-28 - Rota Não Cadastrada";
                    break;
                case -29:
                    mensagem = "-29 - Embarcador Não Cadastrado";
                    break;
                case -30:
                    mensagem = "-30 - Fora da Regras de PGR";
                    break;
                case -31:
                    mensagem = "-31 - Produto Não Cadastrado";
                    break;
                case -32:
                    mensagem = "-32 - Valor do Produto Excede o PGR";
                    break;
                case -33:
                    mensagem = "-33 - Sem Posicionamento Automático";
                    break;
                default:
                    mensagem = "Mensagem não tratata";
                    break;
            }

            return string.Format("StatusService: {0}, Mensagem: {1}", pCodigoErro, mensagem);
        }

        /// <summary>
        /// Update-or-insert of one XML exchange tied to a GR. The row is found by sequence,
        /// operation and complement. If found, the XML and summary are replaced and DtAlt is
        /// stamped; otherwise a new row is filled in and DtInc is stamped. The same key written
        /// twice therefore leaves one row holding the latest data.
        /// </summary>
        private void SaveXmlBD(long pSequenciaGR, Types.SolriRa.Enums.Operacao pOperacao, string pComplemento, string pXmlEnvio, string pXmlRetorno, string cMensagemRetornoDetalhada = null)
        {
            // A zero sequence has no GR row to attach to, so nothing is written. Callers pick
            // SaveXmlBDGRRETWS for that case instead.
            if (pSequenciaGR == 0)
                return;

            using (BLL.GerenciamentoRisco_Xml oGerenciamentoRiscoXmlBLL = new BLL.GerenciamentoRisco_Xml())
            {
                Types.GerenciamentoRisco_Xml cTypes = new Types.GerenciamentoRisco_Xml();
                cTypes = oGerenciamentoRiscoXmlBLL.Select(pSequenciaGR, (int)pOperacao, pComplemento);
                // Select returns an object even when nothing matches; a Sequencia greater than
                // zero is what marks an existing row.
                if (cTypes.Sequencia > 0)
                {
                    // Empty strings are stored as null, so a missing reply and an empty reply look
                    // the same in the table.
                    cTypes.XmlEnvio = string.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
                    cTypes.XmlRetorno = string.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
                    cTypes.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                    cTypes.DtAlt = DateTime.Now;
                    oGerenciamentoRiscoXmlBLL.Update(cTypes);
                }
                else
                {
                    cTypes.Sequencia = pSequenciaGR;
                    cTypes.Operacao = (int)pOperacao;
                    cTypes.Complemento = pComplemento;
                    cTypes.XmlEnvio = string.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
                    cTypes.XmlRetorno = string.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
                    cTypes.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                    // New rows get only DtInc; DtAlt is set only on later updates, so it tells
                    // whether a record was ever overwritten.
                    cTypes.DtInc = DateTime.Now;
                    oGerenciamentoRiscoXmlBLL.Insert(cTypes);
                }
            }
        }

        /// <summary>
        /// Writes the request and reply to a month-based folder under the SolriRa service, partner
        /// "MONYTOR", in a subfolder per provider operation.
        /// </summary>
        private void SaveXml(string pNomeServico, string pComplementoNome, string pXmlEnvio, string pXmlRetorno)
        {
            using (var oFileSystemHelper = new FileSystemHelper())
            {
                // Files are grouped into year-and-month folders, under the SolriRa integration
                // name, partner MONYTOR and the operation's service name; the complement names the
                // file inside.
                oFileSystemHelper.DirectoryStyle = Util.Enums.DirectoryStyle.YearMonth;
                oFileSystemHelper.ServiceName = Shared.Enums.TipoIntegracao.SolriRa.ToString();
                oFileSystemHelper.PartnerName = "MONYTOR";
                oFileSystemHelper.PartnerServiceName = pNomeServico;
                oFileSystemHelper.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            }
        }

        /// <summary>
        /// Stores an exchange that has no GR sequence. Every call inserts a new row with a fresh id
        /// from GeraSequencia and never updates, so repeated consultations for the same driver or
        /// plate accumulate. Grupo, Empresa, GR id and user identify who made the call.
        /// </summary>
        private void SaveXmlBDGRRETWS(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, Types.SolriRa.Enums.Operacao pOperacao, string pComplemento, string pXmlEnvio, string pXmlRetorno, string cMensagemRetornoDetalhada, int pCodigoUsuario)
        {
            using (BLL.GerenciadoraRisco_Retornows oBLL = new BLL.GerenciadoraRisco_Retornows(conexao))
            {
                Types.GerenciadoraRisco_Retornows cTypes = new Types.GerenciadoraRisco_Retornows();
                cTypes.id = oBLL.GeraSequencia();
                cTypes.Grupo = pGrupo;
                cTypes.Empresa = pEmpresa;
                cTypes.idGerenciadoraRisco = pIdGerenciadoraRisco;
                cTypes.Operacao = (int)pOperacao;
                cTypes.XmlEnvio = string.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
                cTypes.XmlRetorno = string.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
                cTypes.MensagemRetornodetalhada = cMensagemRetornoDetalhada;
                cTypes.Complemento = pComplemento;
                cTypes.CodigoUsuario = pCodigoUsuario;
                cTypes.DtInc = DateTime.Now;
                oBLL.Insert(cTypes);
            }
        }

        /// <summary>
        /// Maps the trip-opening return value and records the outcome on the GR. Zero or above
        /// marks the GR Autorizado and stores the value as its number. A negative value keeps it at
        /// Enviado and stores the translated rejection text. Both branches write to the database,
        /// so this step can throw, and EnviarViagem catches that.
        /// </summary>
        public Types.SolriRa.RetornoWSDrateVio ProcessarRetornoEnviarViagem(long pRetornoWS, Types.SolriRa.GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect)
        {
            Types.SolriRa.RetornoWSDrateVio oRetorno = new Types.SolriRa.RetornoWSDrateVio();
            if (pRetornoWS >= 0)
            {
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                oRetorno.Mensagem = "Arquivo enviado com sucesso!";
                // The returned value is saved as text, e.g. 987654 becomes "987654"; a return of
                // exactly 0 is also stored, as "0".
                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, pRetornoWS.ToString(), 0, Types.SolriRa.Enums.SituacaoEnvioGR.Autorizado, "Autorizado com sucesso.");
            }
            else
            {
                string cMensagemRejeicao = GetTratamentoRetornoMonytor(pRetornoWS);
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao + Environment.NewLine + string.Empty;
                // No trip number is stored for a rejection. The rejection text, e.g.
                // "StatusService: -30, Mensagem: -30 - Fora da Regras de PGR", goes into the GR
                // record.
                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0, Types.SolriRa.Enums.SituacaoEnvioGR.Enviado, cMensagemRejeicao);
            }
            return oRetorno;
        }
        #endregion

        #region Transmitir
        /// <summary>
        /// Calls FindDriver and turns the DataTable reply into RetornoMonytorWS. Any exception,
        /// from serialization, the call or parsing the Achou and ID columns, is caught and reported
        /// through erro and mensagem, so callers get a result object whether the call worked or
        /// not.
        /// </summary>
        private Types.SolriRa.Monytor.RetornoMonytorWS TransmitirConsultaMotorista(Types.SolriRa.Configuracao pConfiguracao, Types.SolriRa.Monytor.FindDriver pConsultaMotorista)
        {
            Types.SolriRa.Monytor.RetornoMonytorWS retorno = new Types.SolriRa.Monytor.RetornoMonytorWS();
            Types.SolriRa.Monytor.RetConsultaMotorista retorno_consultamotorista = new Types.SolriRa.Monytor.RetConsultaMotorista();

            try
            {
                // The request XML is captured before the call, so it is still present for storage
                // when the call itself fails.
                retorno.XmlEnvio = Util.Helpers.Serializacao.Serialize(pConsultaMotorista).InnerXml;
                DataTable objDataTable;
                using (Services.WS.SolriRa.Monytor.WSGEOPE monytor = new Services.WS.SolriRa.Monytor.WSGEOPE())
                {
                    // 300000 is the Timeout every Transmit method here sets, except
                    // TransmitirViagem, which leaves the proxy default.
                    monytor.Timeout = 300000;
                    monytor.Url = pConfiguracao.LoginWS.URL;
                    objDataTable = monytor.FindDriver(pConsultaMotorista.Empresa, pConsultaMotorista.Senha, pConsultaMotorista.Motorista);
                }

                // Each row overwrites the previous values, so with several rows the last one wins.
                // With no rows, AchouCadastro and IDCadastro keep the values the new
                // RetornoMonytorWS started with.
                foreach (DataRow row in objDataTable.Rows)
                {
                    retorno.AchouCadastro = Boolean.Parse(row["Achou"].ToString());
                    retorno.IDCadastro = Int32.Parse(row["ID"].ToString());
                }

                // The reply XML is the serialized DataTable. It is set only after parsing
                // succeeds, so after a parse error XmlRetorno stays unset while XmlEnvio is
                // filled.
                retorno.XmlRetorno = Util.Helpers.Serializacao.Serialize(objDataTable).InnerXml;
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                // erro is the flag every ProcessarRetorno method checks first; mensagem carries
                // the same three-part text that the public methods write to the log.
                retorno.erro = true;
                retorno.mensagem = string.Format("Message: {0}," + Environment.NewLine +
                             " InnerException: {1}," + Environment.NewLine +
                             " StackTrace: {2}.", cMensagemUsuario, cMensagem, cMensagemDetalhada);
            }

            return retorno;
        }

        /// <summary>
        /// Calls SavePeople with every SavePeople field, passed in the proxy's positional order.
        /// The integer result is kept both as CodigoRetornoCadatro, for interpretation, and as
        /// serialized XML, for storage. Errors are reported through erro, like the other Transmit
        /// methods.
        /// </summary>
        private Types.SolriRa.Monytor.RetornoMonytorWS TransmitirCadastrarMotorista(Types.SolriRa.Configuracao pConfiguracao, Types.SolriRa.Monytor.SavePeople pCadastrarMotorista)
        {
            Types.SolriRa.Monytor.RetornoMonytorWS retorno = new Types.SolriRa.Monytor.RetornoMonytorWS();
            try
            {
                retorno.XmlEnvio = Util.Helpers.Serializacao.Serialize(pCadastrarMotorista).InnerXml;
                int retorno_save;
                using (Services.WS.SolriRa.Monytor.WSGEOPE monytor = new Services.WS.SolriRa.Monytor.WSGEOPE())
                {
                    monytor.Timeout = 300000;
                    monytor.Url = pConfiguracao.LoginWS.URL;
                    retorno_save = monytor.SavePeople(pCadastrarMotorista.Empresa,
                                            pCadastrarMotorista.Senha,
                                            pCadastrarMotorista.Usuario,
                                            pCadastrarMotorista.TipoMotorista,
                                            pCadastrarMotorista.CPF,
                                            pCadastrarMotorista.Motoristas,
                                            pCadastrarMotorista.Nascimento,
                                            pCadastrarMotorista.Logradouro,
                                            pCadastrarMotorista.Numero,
                                            pCadastrarMotorista.Bairro,
                                            pCadastrarMotorista.Complemento,
                                            pCadastrarMotorista.UF,
                                            pCadastrarMotorista.Cidade,
                                            pCadastrarMotorista.CEP,
                                            pCadastrarMotorista.Fone,
                                            pCadastrarMotorista.Celular,
                                            pCadastrarMotorista.RG,
                                            pCadastrarMotorista.OrgaoExpedidor,
                                            pCadastrarMotorista.Expedicao,
                                            pCadastrarMotorista.CNH,
                                            pCadastrarMotorista.RegistroCNH,
                                            pCadastrarMotorista.Categoria,
                                            pCadastrarMotorista.Vencimento,
                                            pCadastrarMotorista.Pai,
                                            pCadastrarMotorista.Mae,
                                            pCadastrarMotorista.RefPessoal1,
                                            pCadastrarMotorista.RefPessoal2,
                                            pCadastrarMotorista.FonePessoal1,
                                            pCadastrarMotorista.FonePessoal2,
                                            pCadastrarMotorista.RefComercial1,
                                            pCadastrarMotorista.RefComercial2,
                                            pCadastrarMotorista.FoneComercial1,
                                            pCadastrarMotorista.FoneComercial2,
                                            pCadastrarMotorista.Naturalidade);
                }
                // Set only after the call returns, so on an exception CodigoRetornoCadatro keeps
                // its initial value and erro is what the caller must check.
                retorno.CodigoRetornoCadatro = retorno_save;
                retorno.XmlRetorno = Util.Helpers.Serializacao.Serialize(retorno_save).InnerXml;
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                retorno.erro = true;
                retorno.mensagem = string.Format("Message: {0}," + Environment.NewLine +
                             " InnerException: {1}," + Environment.NewLine +
                             " StackTrace: {2}.", cMensagemUsuario, cMensagem, cMensagemDetalhada);
            }

            return retorno;
        }

        /// <summary>
        /// Vehicle twin of TransmitirConsultaMotorista: FindCar with company, password and plate,
        /// with the same last-row-wins parsing of Achou and ID and the same error reporting.
        /// </summary>
        private Types.SolriRa.Monytor.RetornoMonytorWS TransmitirConsultaVeiculo(Types.SolriRa.Configuracao pConfiguracao, Types.SolriRa.Monytor.FindCar pConsultaVeiculo)
        {
            Types.SolriRa.Monytor.RetornoMonytorWS retorno = new Types.SolriRa.Monytor.RetornoMonytorWS();
            Types.SolriRa.Monytor.RetConsultaVeiculo retorno_consultaveiculo = new Types.SolriRa.Monytor.RetConsultaVeiculo();

            try
            {
                retorno.XmlEnvio = Util.Helpers.Serializacao.Serialize(pConsultaVeiculo).InnerXml;
                DataTable objDataTable;
                using (Services.WS.SolriRa.Monytor.WSGEOPE monytor = new Services.WS.SolriRa.Monytor.WSGEOPE())
                {
                    monytor.Timeout = 300000;
                    monytor.Url = pConfiguracao.LoginWS.URL;
                    objDataTable = monytor.FindCar(pConsultaVeiculo.Empresa, pConsultaVeiculo.Senha, pConsultaVeiculo.Placa);
                }

                foreach (DataRow row in objDataTable.Rows)
                {
                    retorno.AchouCadastro = Boolean.Parse(row["Achou"].ToString());
                    retorno.IDCadastro = Int32.Parse(row["ID"].ToString());
                }

                retorno.XmlRetorno = Util.Helpers.Serializacao.Serialize(objDataTable).InnerXml;
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                retorno.erro = true;
                retorno.mensagem = string.Format("Message: {0}," + Environment.NewLine +
                             " InnerException: {1}," + Environment.NewLine +
                             " StackTrace: {2}.", cMensagemUsuario, cMensagem, cMensagemDetalhada);
            }

            return retorno;
        }

        /// <summary>
        /// Calls SaveCar with the built vehicle fields, in the proxy's positional order.
        /// retorno_save starts at -1000, but that value reaches CodigoRetornoCadatro only if the
        /// call returns, so on an exception callers rely on erro.
        /// </summary>
        private Types.SolriRa.Monytor.RetornoMonytorWS TransmitirCadastroVeiculo(Types.SolriRa.Configuracao pConfiguracao, Types.SolriRa.Monytor.SaveCar pCadastrarVeiculo)
        {
            Types.SolriRa.Monytor.RetornoMonytorWS retorno = new Types.SolriRa.Monytor.RetornoMonytorWS();
            int retorno_save = -1000;
            try
            {
                retorno.XmlEnvio = Util.Helpers.Serializacao.Serialize(pCadastrarVeiculo).InnerXml;
                using (Services.WS.SolriRa.Monytor.WSGEOPE monytor = new Services.WS.SolriRa.Monytor.WSGEOPE())
                {
                    monytor.Timeout = 300000;
                    monytor.Url = pConfiguracao.LoginWS.URL;
                    retorno_save = monytor.SaveCar(pCadastrarVeiculo.Empresa,
                                            pCadastrarVeiculo.Senha,
                                            pCadastrarVeiculo.Usuario,
                                            pCadastrarVeiculo.Placa,
                                            pCadastrarVeiculo.Frota,
                                            pCadastrarVeiculo.Ano,
                                            pCadastrarVeiculo.Cor,
                                            pCadastrarVeiculo.Renavan,
                                            pCadastrarVeiculo.Chassis,
                                            pCadastrarVeiculo.TipoVeiculo,
                                            pCadastrarVeiculo.Carroceria,
                                            pCadastrarVeiculo.Modelo,
                                            pCadastrarVeiculo.Equipamento,
                                            pCadastrarVeiculo.Proprietario,
                                            pCadastrarVeiculo.CPF,
                                            pCadastrarVeiculo.Logradouro,
                                            pCadastrarVeiculo.Numero,
                                            pCadastrarVeiculo.Complemento,
                                            pCadastrarVeiculo.Bairro,
                                            pCadastrarVeiculo.Cidade,
                                            pCadastrarVeiculo.UF,
                                            pCadastrarVeiculo.CEP,
                                            pCadastrarVeiculo.Vinculo);
                }
                retorno.CodigoRetornoCadatro = retorno_save;
                retorno.XmlRetorno = Util.Helpers.Serializacao.Serialize(retorno_save).InnerXml;
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                retorno.erro = true;
                retorno.mensagem = string.Format("Message: {0}," + Environment.NewLine +
                             " InnerException: {1}," + Environment.NewLine +
                             " StackTrace: {2}.", cMensagemUsuario, cMensagem, cMensagemDetalhada);
            }

            return retorno;
        }

        /// <summary>
        /// Calls OpenSM_NT_APPEntregas with the thirty OpenEntregas fields, in the proxy's
        /// positional order, and returns the raw Int64 result. There is no try block and no result
        /// object, so exceptions go straight to EnviarViagem, and request serialization is left to
        /// GravarXMLAutorizacaoEmbarque.
        /// </summary>
        private Int64 TransmitirViagem(Types.SolriRa.Configuracao pConfiguracao, Types.SolriRa.Monytor.OpenEntregas pOpenEntregas)
        {
            Int64 retorno;
            // Only the URL is set on this proxy; the Timeout used by the other Transmit methods is
            // not applied here.
            using (Services.WS.SolriRa.Monytor.WSGEOPE monytor = new Services.WS.SolriRa.Monytor.WSGEOPE())
            {
                monytor.Url = pConfiguracao.LoginWS.URL;
                retorno = monytor.OpenSM_NT_APPEntregas(pOpenEntregas.empresa,
                                                    pOpenEntregas.usuario,
                                                    pOpenEntregas.senha,
                                                    pOpenEntregas.veiculo,
                                                    pOpenEntregas.carreta,
                                                    pOpenEntregas.motorista,
                                                    pOpenEntregas.dataInicio,
                                                    pOpenEntregas.dataTermino,
                                                    pOpenEntregas.ufOrigem,
                                                    pOpenEntregas.cidadeOrigem,
                                                    pOpenEntregas.logradouroOrigem,
                                                    pOpenEntregas.numeroOrigem,
                                                    pOpenEntregas.complementoOrigem,
                                                    pOpenEntregas.bairroOrigem,
                                                    pOpenEntregas.cepOrigem,
                                                    pOpenEntregas.ufDestino,
                                                    pOpenEntregas.cidadeDestino,
                                                    pOpenEntregas.logradouroDestino,
                                                    pOpenEntregas.numeroDestino,
                                                    pOpenEntregas.complementoDestino,
                                                    pOpenEntregas.bairroDestino,
                                                    pOpenEntregas.cepDestino,
                                                    pOpenEntregas.valorCarga,
                                                    pOpenEntregas.observacao,
                                                    pOpenEntregas.embarcador,
                                                    pOpenEntregas.cnpjEmbarcador,
                                                    pOpenEntregas.produto,
                                                    pOpenEntregas.tipoViagem,
                                                    pOpenEntregas.xmlNotas,
                                                    pOpenEntregas.cnpjCpfCliente);
            }

            return retorno;
        }

        /// <summary>
        /// Calls CancelaSME with company, user, password and trip id. The string reply is kept,
        /// with formatting removed, as XmlRetorno; no numeric code is parsed here, and the regex in
        /// the caller does that later.
        /// </summary>
        private Types.SolriRa.Monytor.RetornoMonytorWS TransmitirCancelarViagem(Types.SolriRa.Configuracao pConfiguracao, Types.SolriRa.Monytor.CancelaSME pCancelaSME)
        {
            Types.SolriRa.Monytor.RetornoMonytorWS retorno = new Types.SolriRa.Monytor.RetornoMonytorWS();

            try
            {
                retorno.XmlEnvio = Util.Helpers.Serializacao.Serialize(pCancelaSME).InnerXml;
                string retorno_save;
                using (Services.WS.SolriRa.Monytor.WSGEOPE monytor = new Services.WS.SolriRa.Monytor.WSGEOPE())
                {
                    monytor.Timeout = 300000;
                    monytor.Url = pConfiguracao.LoginWS.URL;
                    retorno_save = monytor.CancelaSME(pCancelaSME.Empresa,
                                            pCancelaSME.Usuario,
                                            pCancelaSME.Senha,
                                            pCancelaSME.IDViagem);
                }
                // Removing newlines and spaces lets the later <Retorno>(.*?)</Retorno> match work.
                // Without RegexOptions.Singleline, "." does not cross a line break, and stray
                // spaces would stop an exact "34" comparison. For example "<Retorno> 34
                // </Retorno>\n" becomes "<Retorno>34</Retorno>". Spaces inside any text content
                // are removed too.
                retorno.XmlRetorno = retorno_save.Replace("\n", string.Empty).Replace(" ", string.Empty);
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                retorno.erro = true;
                retorno.mensagem = string.Format("Message: {0}," + Environment.NewLine +
                             " InnerException: {1}," + Environment.NewLine +
                             " StackTrace: {2}.", cMensagemUsuario, cMensagem, cMensagemDetalhada);
            }

            return retorno;
        }

        /// <summary>
        /// Calls GetStatusSM. The returned string is the reply's XML (Serialize reads it), and the
        /// regexes later run over that text.
        /// </summary>
        public Types.SolriRa.Monytor.RetornoMonytorWS TransmitirStatusViagem(Types.SolriRa.Configuracao pConfiguracao, Types.SolriRa.Monytor.GetStatusSM pGetStatusGR)
        {
            // retorno_consultamotorista is created but not read. XmlRetorno is set only on
            // success, so on error only XmlEnvio and the error fields are filled.
            Types.SolriRa.Monytor.RetornoMonytorWS retorno = new Types.SolriRa.Monytor.RetornoMonytorWS();
            Types.SolriRa.Monytor.RetConsultaMotorista retorno_consultamotorista = new Types.SolriRa.Monytor.RetConsultaMotorista();

            try
            {
                retorno.XmlEnvio = Util.Helpers.Serializacao.Serialize(pGetStatusGR).InnerXml;
                string retornoGetStatusSM;
                using (Services.WS.SolriRa.Monytor.WSGEOPE monytor = new Services.WS.SolriRa.Monytor.WSGEOPE())
                {
                    monytor.Timeout = 300000;
                    monytor.Url = pConfiguracao.LoginWS.URL;
                    retornoGetStatusSM = monytor.GetStatusSM(pGetStatusGR.Empresa, pGetStatusGR.Usuario, pGetStatusGR.Senha, pGetStatusGR.IDViagem);
                }
                retorno.XmlRetorno = Util.Helpers.Serializacao.Serialize(retornoGetStatusSM).InnerXml;
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                retorno.erro = true;
                retorno.mensagem = string.Format("Message: {0}," + Environment.NewLine +
                             " InnerException: {1}," + Environment.NewLine +
                             " StackTrace: {2}.", cMensagemUsuario, cMensagem, cMensagemDetalhada);
            }

            return retorno;
        }

        #endregion
        #region Cancelar Monitoramento
        /// <summary>
        /// Cancels the Monytor trip recorded for a GR. It loads the GR, builds CancelaSME from its
        /// NumeroGerenciamentoRisco, transmits, stores, then interprets the &lt;Retorno&gt; code.
        /// pSequenciaGR defaults to 0. pJustificativa is stored as the status text only when the
        /// cancellation succeeds.
        /// </summary>
        public Types.SolriRa.RetornoWSDrateVio CancelarViagem(Types.SolriRa.Configuracao pConfiguracao,long pSequenciaGR = 0, string pJustificativa = "")
        {
            Types.SolriRa.RetornoWSDrateVio oCancelaMonitoramento = new Types.SolriRa.RetornoWSDrateVio();
            Types.SolriRa.GerenciamentoRiscoSelectRetorno oGerenciamentoRiscoSelect = null;
            Types.SolriRa.Monytor.RetornoMonytorWS pRetornoWS = null;
            Types.SolriRa.Monytor.CancelaSME oCancelaSME = new Types.SolriRa.Monytor.CancelaSME();
            long pSequenciaGerenciamentoRisco = pSequenciaGR;

            try
            {
                // The GR row is read first because the trip number to cancel comes from it. An
                // Erro flag on the result is turned into an exception, so its Mensagem becomes the
                // Falha text returned.
                oGerenciamentoRiscoSelect = new BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRisco(pSequenciaGerenciamentoRisco);
                if (oGerenciamentoRiscoSelect.Erro)
                    throw new Exception(oGerenciamentoRiscoSelect.Mensagem);

            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oCancelaMonitoramento.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oCancelaMonitoramento.Mensagem = cMensagemRetornoUsuario;
                return oCancelaMonitoramento;

            }

            #region Gerar XML
            try
            {
                using (BLL.SolriRa.Monytor.Viagem oBLL = new BLL.SolriRa.Monytor.Viagem(conexao))
                {
                    // Only the configuration and the stored trip number go into the request; the
                    // builder fills in company, user and password.
                    oCancelaSME = oBLL.GerarCancelaSME(pConfiguracao, oGerenciamentoRiscoSelect.NumeroGerenciamentoRisco);
                }
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oCancelaMonitoramento.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oCancelaMonitoramento.Mensagem = cMensagemRetornoUsuario;
                return oCancelaMonitoramento;
            }
            #endregion

            #region Transmitir 
            try
            {
                // TransmitirCancelarViagem reports service errors through erro, so this catch only
                // sees errors outside its try block.
                pRetornoWS = TransmitirCancelarViagem(pConfiguracao, oCancelaSME);
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oCancelaMonitoramento.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oCancelaMonitoramento.Mensagem = cMensagemRetornoUsuario;
                return oCancelaMonitoramento;
            }
            #endregion

            #region Gravar XML
            // Stored under Operacao.CancelarGR with complement "CancelaSME", so repeated
            // cancellation attempts for one sequence update a single database row.
            GravarXMLCancelarViagem(pSequenciaGerenciamentoRisco, pRetornoWS);
            #endregion

            #region Processa Retorno
            try
            {
                // pJustificativa is passed on here and becomes the stored status text if the
                // cancellation is confirmed.
                return ProcessarRetornoCancelarViagem(pRetornoWS, oGerenciamentoRiscoSelect,pJustificativa);
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oCancelaMonitoramento.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oCancelaMonitoramento.Mensagem = cMensagemRetornoUsuario;
                return oCancelaMonitoramento;
            }
            #endregion
        }

        /// <summary>
        /// Stores a cancellation exchange. The summary gets the code found between the
        /// &lt;Retorno&gt; tags and a fixed verdict; only "34" counts as cancelled.
        /// </summary>
        private void GravarXMLCancelarViagem(long pSequenciaGerenciamentoRisco, Types.SolriRa.Monytor.RetornoMonytorWS pRetornoWS)
        {
            try
            {
                #region Gerar Mensagem de Retorno
                string cMensagem = null;
                if (pRetornoWS != null)
                {
                    string xmlRetornoPattern = @"<Retorno>(?<Retorno>.*?)</Retorno>";
                    // Takes the first <Retorno> element, case-insensitively. No match yields an
                    // empty string rather than an exception, e.g. "<retorno>34</retorno>" gives
                    // "34", and a reply without the tag gives "".
                    string xmlRetornoMatch = Regex.Match(pRetornoWS.XmlRetorno, xmlRetornoPattern, RegexOptions.IgnoreCase).Groups["Retorno"].Value;
                    // cMensagem starts null, and appending to null in C# just yields the formatted
                    // text. Example: "CodErro: 34, MsgErro: Cancelado com sucesso"; any other
                    // code, including an empty one, gets "Não pode ser cancelada".
                    cMensagem += string.Format("CodErro: {0}, MsgErro: {1}", xmlRetornoMatch, xmlRetornoMatch == "34" ? "Cancelado com sucesso" : "Não pode ser cancelada");
                }
                #endregion

                #region Grava XML

                SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.CancelarGR, "CancelaSME", pRetornoWS.XmlEnvio, pRetornoWS.XmlRetorno, cMensagem);
                OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", OpenAccess.TipoMensagemLog.Informacao);

                SaveXml("CancelaSME",
                              pSequenciaGerenciamentoRisco.ToString(),
                              pRetornoWS.XmlEnvio,
                              pRetornoWS.XmlRetorno);
                #endregion
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Turns a cancellation reply into a caller result. erro wins first. Otherwise the
        /// &lt;Retorno&gt; code must equal exactly "34" for success, which also marks the GR
        /// Cancelado. Any other code returns Falha and writes nothing to the GR.
        /// </summary>
        private Types.SolriRa.RetornoWSDrateVio ProcessarRetornoCancelarViagem(Types.SolriRa.Monytor.RetornoMonytorWS pRetornoWS, Types.SolriRa.GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, string pJustificativa = "")
        {
            Types.SolriRa.RetornoWSDrateVio oRetorno = new Types.SolriRa.RetornoWSDrateVio();

            if (pRetornoWS.erro)
            {
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                string xmlRetornoPattern = @"<Retorno>(?<Retorno>.*?)</Retorno>";
                string xmlRetornoMatch = Regex.Match(pRetornoWS.XmlRetorno, xmlRetornoPattern, RegexOptions.IgnoreCase).Groups["Retorno"].Value;

                // A string comparison, so "34" matches but " 34" or "034" would not; the
                // space-stripping in TransmitirCancelarViagem is what makes the spaced form match.
                if (xmlRetornoMatch == "34")
                {
                    oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    oRetorno.Mensagem = "Viagem cancelada!";
                    // No trip number is kept, and the caller's justification, which may be empty
                    // by default, is saved as the status text.
                    BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0, Types.SolriRa.Enums.SituacaoEnvioGR.Cancelado, pJustificativa);
                }
                else
                {
                    oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    oRetorno.Mensagem = "Não foi possível cancelar a viagem!";
                }
            }

            return oRetorno;
        }
        #endregion
        #region Status Monitoramento
        /// <summary>
        /// Queries Monytor for the current state of the trip linked to pSequenciaGR, then stores
        /// the exchange and interprets it. The request is built from the sequence alone, so the
        /// builder must find the trip data for it.
        /// </summary>
        public Types.SolriRa.RetornoWSDrateVio ConsultarStatusViagem(Types.SolriRa.Configuracao pConfiguracao, long pSequenciaGR)
        {
            Types.SolriRa.RetornoWSDrateVio oStatusMonitoramento = new Types.SolriRa.RetornoWSDrateVio();

            #region Gerar XML
            Types.SolriRa.Monytor.RetornoMonytorWS pRetornoWS = null;
            Types.SolriRa.Monytor.GetStatusSM oGetStatusGR = new Types.SolriRa.Monytor.GetStatusSM();
            try
            {
                using (BLL.SolriRa.Monytor.Viagem oBLL = new BLL.SolriRa.Monytor.Viagem(conexao))
                {
                    // The builder gets only the configuration and the GR sequence; any failure to
                    // find the trip data surfaces here as Falha.
                    oGetStatusGR = oBLL.GerarGetStatusSM(pConfiguracao, pSequenciaGR);
                }
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oStatusMonitoramento.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oStatusMonitoramento.Mensagem = cMensagemRetornoUsuario;
                return oStatusMonitoramento;
            }
            #endregion

            #region Transmitir
            try
            {
                pRetornoWS = TransmitirStatusViagem(pConfiguracao, oGetStatusGR);
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oStatusMonitoramento.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oStatusMonitoramento.Mensagem = cMensagemRetornoUsuario;
                return oStatusMonitoramento;
            }
            #endregion

            #region Gravar XML
            // Stored under Operacao.ConsultaGerenciamentoRisco with complement
            // "ConsultaGerenciamentoRisco", so each new query for the same sequence replaces the
            // previous stored reply.
            GravarXMLStatusViagem(pSequenciaGR, pRetornoWS);
            #endregion

            #region Processa Retorno
            try
            {
                return ProcessarRetornoStatusViagem(pSequenciaGR, pRetornoWS);
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetornoUsuario = string.Format("{0}", cMensagemUsuario);
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
                oStatusMonitoramento.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oStatusMonitoramento.Mensagem = cMensagemRetornoUsuario;
                return oStatusMonitoramento;
            }
            #endregion
        }

        /// <summary>
        /// Stores a GetStatusSM exchange and a summary taken from the &lt;situacao&gt; text of the
        /// reply. The file is named by the sequence alone, under the GetStatusSM service folder.
        /// </summary>
        private void GravarXMLStatusViagem(long pSequenciaGerenciamentoRisco, Types.SolriRa.Monytor.RetornoMonytorWS pRetornoWS)
        {
            try
            {
                #region Gerar Mensagem de Retorno
                string cMensagem = null;
                if (pRetornoWS != null)
                {
                    try
                    {
                        string viagemidff_pattern = @"<viagemidff>(?<viagemid>.*?)</viagemidff>";
                        string situacaoid_pattern = @"<situacaoid>(?<situacaoid>.*?)</situacaoid>";
                        string situacao_pattern = @"<situacao>(?<situacao>.*?)</situacao>";

                        var viagemidMatch = Regex.Match(pRetornoWS.XmlRetorno, viagemidff_pattern, RegexOptions.IgnoreCase).Groups["viagemid"].Value;
                        var situacaoidMatch = Regex.Match(pRetornoWS.XmlRetorno, situacaoid_pattern, RegexOptions.IgnoreCase).Groups["situacaoid"].Value;
                        var situacaoMatch = Regex.Match(pRetornoWS.XmlRetorno, situacao_pattern, RegexOptions.IgnoreCase).Groups["situacao"].Value;

                        // An empty or missing <situacao> is shown as "Não Enviada.", e.g.
                        // "Gerenciamento de risco consultado com sucesso! Status GR: Não
                        // Enviada.". The empty catch leaves the summary null if matching throws.
                        cMensagem = string.Format("Gerenciamento de risco consultado com sucesso! Status GR: {0}.", string.IsNullOrEmpty(situacaoMatch) ? "Não Enviada." : situacaoMatch);
                    }
                    catch { }
                }
                #endregion

                #region Grava XML

                // This uses SaveXmlBD, which skips the database write when the sequence is 0; the
                // file below is still written.
                SaveXmlBD(pSequenciaGerenciamentoRisco, Types.SolriRa.Enums.Operacao.ConsultaGerenciamentoRisco, "ConsultaGerenciamentoRisco", pRetornoWS.XmlEnvio, pRetornoWS.XmlRetorno, cMensagem);
                OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", OpenAccess.TipoMensagemLog.Informacao);


                string cComplemento = "";
                cComplemento = pSequenciaGerenciamentoRisco.ToString();

                SaveXml("GetStatusSM",
                              cComplemento,
                              pRetornoWS.XmlEnvio,
                              pRetornoWS.XmlRetorno);
                #endregion
            }
            catch (Exception ex)
            {
                string cMensagemUsuario = ex.Message == null ? "" : ex.Message.ToString();
                string cMensagem = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cMensagemDetalhada = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string cMensagemRetorno = string.Format("Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", cMensagemUsuario, cMensagem, cMensagemDetalhada);
                ;
                OpenAccess.LogProvider.LogAtual.AddMensagem(cMensagemRetorno, OpenAccess.TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Builds the status result. When erro is clear, the result is always Sucesso, whatever
        /// situation the trip is in; the situation only shapes the message and decides whether the
        /// GR is marked Autorizado.
        /// </summary>
        private Types.SolriRa.RetornoWSDrateVio ProcessarRetornoStatusViagem(long pSequenciaGR, Types.SolriRa.Monytor.RetornoMonytorWS pRetornoWS)
        {
            Types.SolriRa.RetornoWSDrateVio oRetorno = new Types.SolriRa.RetornoWSDrateVio();

            if (pRetornoWS.erro)
            {
                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                oRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                string viagemidff_pattern = @"<viagemidff>(?<viagemid>.*?)</viagemidff>";
                string situacaoid_pattern = @"<situacaoid>(?<situacaoid>.*?)</situacaoid>";
                string situacao_pattern = @"<situacao>(?<situacao>.*?)</situacao>";

                var viagemidMatch = Regex.Match(pRetornoWS.XmlRetorno, viagemidff_pattern, RegexOptions.IgnoreCase).Groups["viagemid"].Value;
                var situacaoidMatch = Regex.Match(pRetornoWS.XmlRetorno, situacaoid_pattern, RegexOptions.IgnoreCase).Groups["situacaoid"].Value;
                var situacaoMatch = Regex.Match(pRetornoWS.XmlRetorno, situacao_pattern, RegexOptions.IgnoreCase).Groups["situacao"].Value;

                // The situation ids that mark the GR Autorizado are "3", "4", "5" and "6". They
                // are compared as the exact text found in <situacaoid>.
                string[] situacoes_cancelado_slaquepicou = { "3", "4", "5", "6" };

                oRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                // Same wording as the stored summary, so the caller and the database record show
                // the same status text.
                oRetorno.Mensagem = string.Format("Gerenciamento de risco consultado com sucesso! Status GR: {0}.", string.IsNullOrEmpty(situacaoMatch) ? "Não Enviada." : situacaoMatch);
                // Only these four ids write to the GR. Any other id, or none, leaves the stored GR
                // status unchanged. The number argument is null here, unlike
                // ProcessarRetornoEnviarViagem, which passes the trip number.
                if (situacoes_cancelado_slaquepicou.Contains(situacaoidMatch))
                {
                    BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pSequenciaGR, null, 0, Types.SolriRa.Enums.SituacaoEnvioGR.Autorizado, "Autorizado com sucesso.");
                }
            }

            return oRetorno;
        }
        #endregion
    }
}
