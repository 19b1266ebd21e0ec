/*
 * Runs the pre-risk-management exchange with the risk manager's web service for this part of the
 * Raster class. Each public operation builds a request through a BLL generator, transmits it,
 * records the sent and received XML, and then turns the reply into a RetornoWSDrateVio holding
 * Sucesso or Falha and a message. The reply processors deserialize the returned XML and, depending
 * on CodErro, update the GerarDocumentoAutomatico_PreGerenciamentoRisco row for the request and
 * its aviso rows. The BLL objects get the connection that the constructor stores in conexao. When
 * the build, transmit or process step throws, the public operations log the message, inner
 * exception and stack trace and return a Falha result instead of passing the exception to the
 * client.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrateVio.Virtual.Services.SolriRa
{
    public partial class Raster
    {
        #region Métodos Públicos por operação no WS

        #region Operação GetStatusPreSM
        /// <summary>
        /// Método para solicitar o Status do PreGerenciamentoRisco
        /// </summary>
        /// <param name="pConfiguracao">Objeto com as configurações do usuário, passado pelo cliente</param>
        /// <param name="pPreGerenciamentoRiscoSelect">Objeto com os dados da solicitação, passado pelo cliente</param>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio GetStatusPreSM(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, int pCodigoPreSM, DrateVio.Virtual.Types.SolriRa.PreGerenciamentoRiscoSelectRetorno pPreGerenciamentoRiscoSelect)
        {
            // The result is created up front so that each catch block can fill it with Falha and
            // the exception's message and return it at once. Every stage returns early on failure,
            // so later stages never receive a null request or a null reply.
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio vRetornoWSDrateVio = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio();
            retornoWSRaster vRetornoWSRaster = null;

            DrateVio.Virtual.Types.SolriRa.Raster.GetStatusPreSM vGetStatusPreSM = null;
            try
            {
                // Stage one builds the status request from the client's configuration and selected
                // record, using the BLL generator bound to conexao. If it throws, nothing is sent.
                vGetStatusPreSM = new DrateVio.Virtual.BLL.SolriRa.Raster.GetStatusPreSM(conexao).GerarGetStatusPreSM(pConfiguracao, pPreGerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                // Each part is read with a null check so the log text can always be built. A
                // missing inner exception, for example, becomes an empty string.
                string vMensagemRetorno = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                // The client sees only the exception's message. The log entry built next also
                // carries the inner exception and the stack trace, each on its own line.
                string vMensagemRetornoDetalhada = string.Format("{0}", vMensagemRetorno);
                string vMensagemRetornoSql = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}",
                    vMensagemRetorno, vInnerException, vStackTrace);

                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(vMensagemRetornoSql, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);

                vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetornoWSDrateVio.Mensagem = vMensagemRetornoDetalhada;
                return vRetornoWSDrateVio;
            }

            // Stage two sends the built request. A transport exception returns Falha here, so the
            // XML record and the reply processing are skipped.
            try
            {
                //Envio para a gerenciadora de risco
                vRetornoWSRaster = TransmitirGetStatusPreSM(pConfiguracao, vGetStatusPreSM);
            }
            catch (Exception ex)
            {
                string vMensagemRetorno = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string vMensagemRetornoDetalhada = string.Format("{0}", vMensagemRetorno);
                string vMensagemRetornoSql = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}",
                    vMensagemRetorno, vInnerException, vStackTrace);

                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(vMensagemRetornoSql, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);

                vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetornoWSDrateVio.Mensagem = vMensagemRetornoDetalhada;
                return vRetornoWSDrateVio;
            }

            // Records the request and reply XML for the selected record's ID before the reply is
            // interpreted, so the exchange is kept whatever the processor decides. This call sits
            // outside any try block, so an exception from it propagates to the caller.
            GravarXMLGetStatusPreSM(0, pPreGerenciamentoRiscoSelect.ID, vGetStatusPreSM, vRetornoWSRaster);

            try
            {
                // ProcessarRetornoGetStatusPreSM throws when the transport flagged erro. This
                // catch turns that exception into Falha with the message "Ocorreu erro ao consumir
                // o webservice: " followed by the transport message.
                return ProcessarRetornoGetStatusPreSM(pConfiguracao, vRetornoWSRaster, pPreGerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                string vMensagemRetorno = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string vMensagemRetornoDetalhada = string.Format("{0}", vMensagemRetorno);
                string vMensagemRetornoSql = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}",
                    vMensagemRetorno, vInnerException, vStackTrace);

                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(vMensagemRetornoSql, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);

                vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetornoWSDrateVio.Mensagem = vMensagemRetornoDetalhada;
                return vRetornoWSDrateVio;
            }
        }
        #endregion

        #region Operação GetPreSM
        /// <summary>
        /// Método para enviar a solicitação de PreGerenciamentoRisco
        /// </summary>
        /// <param name="pConfiguracao">Objeto com as configurações do usuário, passado pelo cliente</param>
        /// <param name="pPreGerenciamentoRiscoSelect">Objeto com os dados da solicitação, passado pelo cliente</param>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio GetPreSM(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, int pCodigoPreSM, DrateVio.Virtual.Types.SolriRa.PreGerenciamentoRiscoSelectRetorno pPreGerenciamentoRiscoSelect)
        {
            // Same three-stage flow as GetStatusPreSM, with the GetPreSM generator, transmitter,
            // XML recorder and processor. The difference is that a rejection here also resets the
            // stored record.
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio vRetornoWSDrateVio = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio();
            retornoWSRaster vRetornoWSRaster = null;

            DrateVio.Virtual.Types.SolriRa.Raster.GetPreSM vGetPreSM = null;
            try
            {
                // Builds the GetPreSM request. A failure returns Falha before anything is
                // transmitted.
                vGetPreSM = new DrateVio.Virtual.BLL.SolriRa.Raster.GetPreSM(conexao).GerarGetPreSM(pConfiguracao, pPreGerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                string vMensagemRetorno = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string vMensagemRetornoDetalhada = string.Format("{0}", vMensagemRetorno);
                string vMensagemRetornoSql = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}",
                    vMensagemRetorno, vInnerException, vStackTrace);

                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(vMensagemRetornoSql, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);

                vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetornoWSDrateVio.Mensagem = vMensagemRetornoDetalhada;
                return vRetornoWSDrateVio;
            }

            // Transport failures end the operation with Falha, and the reply is neither recorded
            // nor processed.
            try
            {
                //Envio para a gerenciadora de risco
                vRetornoWSRaster = TransmitirGetPreSM(pConfiguracao, vGetPreSM);


            }
            catch (Exception ex)
            {
                string vMensagemRetorno = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string vMensagemRetornoDetalhada = string.Format("{0}", vMensagemRetorno);
                string vMensagemRetornoSql = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}",
                    vMensagemRetorno, vInnerException, vStackTrace);

                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(vMensagemRetornoSql, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);

                vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetornoWSDrateVio.Mensagem = vMensagemRetornoDetalhada;
                return vRetornoWSDrateVio;
            }

            // Like the status flow, the exchange is recorded outside a try block before
            // processing, so a failure here propagates to the caller.
            GravarXMLGetPreSM(0, pPreGerenciamentoRiscoSelect.ID, vGetPreSM, vRetornoWSRaster);

            try
            {
                // On a nonzero CodErro, ProcessarRetornoGetPreSM writes Situacao 1 to the stored
                // record. Exceptions from that write or from deserialization become Falha in the
                // catch below.
                return ProcessarRetornoGetPreSM(pConfiguracao, vRetornoWSRaster, pPreGerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                string vMensagemRetorno = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string vMensagemRetornoDetalhada = string.Format("{0}", vMensagemRetorno);
                string vMensagemRetornoSql = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}",
                    vMensagemRetorno, vInnerException, vStackTrace);

                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(vMensagemRetornoSql, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);

                vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetornoWSDrateVio.Mensagem = vMensagemRetornoDetalhada;
                return vRetornoWSDrateVio;
            }
        }
        #endregion

        #region ProcessarRetornoMonitramento
        /// <summary>
        /// Turns a send reply into a client result and brings the stored record and its alerts in
        /// line with it. Unlike the Get processors, a transport error returns Falha without
        /// throwing and without touching the database. pMensagemAdicional is appended to every
        /// rejection message and must not be null on those paths, because ForEach is called on it.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoPreGerenciamentoRisco(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao,
            retornoWSRaster pRetornoWS,
            DrateVio.Virtual.Types.SolriRa.PreGerenciamentoRiscoSelectRetorno pPreGerenciamentoRiscoSelect,
            List<string> pMensagemAdicional)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio vRetornoWSDrateVio = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio();

            // When the transport reports an error, the stored record is left unchanged.
            if (pRetornoWS.erro)
            {
                vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetornoWSDrateVio.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;

            }
            else
            {
                // CodErro selects one of four paths: 0, 139, 138, and every other value.
                DrateVio.Virtual.Types.SolriRa.Raster.retPreSM vretPreSM = DrateVio.Virtual.Types.SolriRa.Raster.retPreSM.Deserialize(pRetornoWS.xmlRetorno);
                if (vretPreSM.CodErro == 0)
                {
                    vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    vRetornoWSDrateVio.Mensagem = "Arquivo enviado com sucesso!";

                    // A success reply whose Codigo is null or not positive still reports Sucesso
                    // but writes nothing to the database.
                    if (vretPreSM.PreSM.Codigo != null && vretPreSM.PreSM.Codigo > 0)
                    {
                        using (DrateVio.Virtual.BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso vGerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso = new DrateVio.Virtual.BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso(conexao))
                        {
                            // The record's existing avisos are deleted first, so the set rebuilt
                            // below reflects only the inconsistencies in this reply.
                            vGerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso.DeleteByPreGerenciamentoRisco(pPreGerenciamentoRiscoSelect.ID);

                            if (vretPreSM.PreSM.Inconsistencias != null && vretPreSM.PreSM.Inconsistencias.Inconsistencia != null)
                            {
                                foreach (DrateVio.Virtual.Types.SolriRa.Raster.SetPreSMInconsistencia item in vretPreSM.PreSM.Inconsistencias.Inconsistencia)
                                {
                                    // Inconsistencies without a CodAlerta are skipped and produce
                                    // neither an alert nor an aviso.
                                    if (item.CodAlerta != null){

                                        DrateVio.Virtual.Types.GerenciadoraRisco_Alerta vGerenciadoraRisco_Alerta = new DrateVio.Virtual.Types.GerenciadoraRisco_Alerta();

                                        using (DrateVio.Virtual.BLL.GerenciadoraRisco_Alerta bllGerenciadoraRisco_Alerta = new DrateVio.Virtual.BLL.GerenciadoraRisco_Alerta(conexao))
                                        {
                                            // Looks the alert up in the catalogue by its external
                                            // code, using the same idGerenciadoraRisco value 4
                                            // that the insert below writes.
                                            vGerenciadoraRisco_Alerta = bllGerenciadoraRisco_Alerta.Select(item.CodAlerta.ToString(), 4);
                                            if (vGerenciadoraRisco_Alerta.HasRow == false)
                                            {
                                                // An unknown code is added to the catalogue with
                                                // AcaoPreGerenciamentoRisco 2, and item.Descricao
                                                // must be non-null because ToString is called on it.
                                                // The row is then read back so the aviso can use the
                                                // stored id. If the read-back fails, an exception
                                                // escapes this method.
                                                DrateVio.Virtual.Types.GerenciadoraRisco_Alerta vGerenciadoraRisco_AlertaInsert = new DrateVio.Virtual.Types.GerenciadoraRisco_Alerta();
                                                vGerenciadoraRisco_AlertaInsert.id = bllGerenciadoraRisco_Alerta.GeraSequencia();

                                                vGerenciadoraRisco_AlertaInsert.idGerenciadoraRisco = 4;

                                                vGerenciadoraRisco_AlertaInsert.Codigoexterno = item.CodAlerta.ToString();
                                                vGerenciadoraRisco_AlertaInsert.Descricao = item.Descricao.ToString();

                                                vGerenciadoraRisco_AlertaInsert.AcaoPreGerenciamentoRisco = 2;
                                                vGerenciadoraRisco_AlertaInsert.DtInc = DateTime.Now;

                                                bllGerenciadoraRisco_Alerta.Insert(vGerenciadoraRisco_AlertaInsert);


                                                vGerenciadoraRisco_Alerta = bllGerenciadoraRisco_Alerta.Select(item.CodAlerta.ToString(), 4);
                                                if (vGerenciadoraRisco_Alerta.HasRow == false)
                                                {
                                                    throw new Exception("Ocorreu um erro ao adicionar o alerna na tabela gerenciadorarisco_alerta.");
                                                }
                                            }
                                        }

                                        // The avisos were cleared above, so this lookup only finds
                                        // rows inserted earlier in this same loop. For example,
                                        // two inconsistencies carrying the same CodAlerta produce
                                        // a single aviso.
                                        DrateVio.Virtual.Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso row = vGerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso.Select(pPreGerenciamentoRiscoSelect.ID, vGerenciadoraRisco_Alerta.id);
                                        if (row.HasRow == false)
                                        {
                                            DrateVio.Virtual.Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso insert = new DrateVio.Virtual.Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso();
                                            insert.id = vGerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso.GeraSequencia();
                                            insert.idPreGerenciamentoRisco = pPreGerenciamentoRiscoSelect.ID;
                                            insert.idGerenciadoraRiscoalerta = vGerenciadoraRisco_Alerta.id;
                                            // The aviso's Acao is copied from the alert. An alert
                                            // created just above therefore contributes Acao 2.
                                            insert.Acao = vGerenciadoraRisco_Alerta.AcaoPreGerenciamentoRisco;
                                            insert.DtInc = DateTime.Now;
                                            vGerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso.Insert(insert);
                                        }
                                    }
                                }
                            }

                            using (DrateVio.Virtual.BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco vGerarDocumentoAutomatico_PreGerenciamentoRisco = new DrateVio.Virtual.BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(conexao))
                            {
                                DrateVio.Virtual.Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco vRow = vGerarDocumentoAutomatico_PreGerenciamentoRisco.Select(pPreGerenciamentoRiscoSelect.ID);

                                // Situacao becomes 5 if any aviso has Acao 1, and 3 otherwise. For
                                // example, avisos with Acao 1 and 2 give 5, only newly created
                                // alerts give 3, and no inconsistencies at all also give 3.
                                if (vGerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso.SelectByPreGerenciamentoRisco(pPreGerenciamentoRiscoSelect.ID).Where(x => x.Acao == 1).Count() > 0)
                                {
                                    vRow.Situacao = 5;
                                }
                                else
                                {
                                    vRow.Situacao = 3;
                                }

                                // Stores the manager's Codigo as text together with the success
                                // message and the response time.
                                vRow.NumeroPreGerenciamentoRisco = vretPreSM.PreSM.Codigo.ToString();
                                vRow.DescricaoRespostaEnvio = vRetornoWSDrateVio.Mensagem;
                                vRow.DtRespostaEnvio = DateTime.Now;
                                vRow.DtAlt = DateTime.Now;
                                vGerarDocumentoAutomatico_PreGerenciamentoRisco.Update(vRow);
                            }
                        }
                    }
                }
                else if (vretPreSM.CodErro == 139)
                {
                    // Code 139 is a rejection. The client message combines the manager's MsgErro
                    // with the additional messages on a new line.
                    string vMensagemRetornoGerenciadora = vretPreSM.MsgErro;

                    string cMensagemAdicional = "";

                    // The pieces are joined with no separator, so ["A", "B"] gives "AB".
                    pMensagemAdicional.ForEach(x => cMensagemAdicional += x);

                    vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    vRetornoWSDrateVio.Mensagem = "Rejeitado pela gerenciadora de risco: " + vMensagemRetornoGerenciadora + Environment.NewLine + cMensagemAdicional;

                    using (DrateVio.Virtual.BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco vGerarDocumentoAutomatico_PreGerenciamentoRisco = new DrateVio.Virtual.BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(conexao))
                    {
                        DrateVio.Virtual.Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco vRow = vGerarDocumentoAutomatico_PreGerenciamentoRisco.Select(pPreGerenciamentoRiscoSelect.ID);

                        // Resets the record to Situacao 1 and clears its number.
                        // DescricaoRespostaEnvio and DtRespostaEnvio keep whatever they held
                        // before.
                        vRow.Situacao = 1;
                        vRow.NumeroPreGerenciamentoRisco = null;
                        vRow.DtAlt = DateTime.Now;
                        vGerarDocumentoAutomatico_PreGerenciamentoRisco.Update(vRow);
                    }
                }
                else if (vretPreSM.CodErro == 138)
                {
                    // Code 138 is handled exactly like 139: the same client message and the same
                    // reset to Situacao 1.
                    string vMensagemRetornoGerenciadora = vretPreSM.MsgErro;

                    string cMensagemAdicional = "";
                    pMensagemAdicional.ForEach(x => cMensagemAdicional += x);

                    vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    vRetornoWSDrateVio.Mensagem = "Rejeitado pela gerenciadora de risco: " + vMensagemRetornoGerenciadora + Environment.NewLine + cMensagemAdicional;

                    using (DrateVio.Virtual.BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco vGerarDocumentoAutomatico_PreGerenciamentoRisco = new DrateVio.Virtual.BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(conexao))
                    {
                        DrateVio.Virtual.Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco vRow = vGerarDocumentoAutomatico_PreGerenciamentoRisco.Select(pPreGerenciamentoRiscoSelect.ID);

                        vRow.Situacao = 1;
                        vRow.NumeroPreGerenciamentoRisco = null;
                        vRow.DtAlt = DateTime.Now;
                        vGerarDocumentoAutomatico_PreGerenciamentoRisco.Update(vRow);
                    }
                }
                else
                {
                    // Every other nonzero CodErro builds the same client message as 138 and 139,
                    // but updates the record differently.
                    string vMensagemRetornoGerenciadora = vretPreSM.MsgErro;

                    string cMensagemAdicional = "";
                    pMensagemAdicional.ForEach(x => cMensagemAdicional += x);

                    vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    vRetornoWSDrateVio.Mensagem = "Rejeitado pela gerenciadora de risco: " + vMensagemRetornoGerenciadora + Environment.NewLine + cMensagemAdicional;

                    using (DrateVio.Virtual.BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco vGerarDocumentoAutomatico_PreGerenciamentoRisco = new DrateVio.Virtual.BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(conexao))
                    {
                        DrateVio.Virtual.Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco vRow = vGerarDocumentoAutomatico_PreGerenciamentoRisco.Select(pPreGerenciamentoRiscoSelect.ID);
                        // Any other error code stores the numeric value of SituacaoEnvio.Falha as
                        // the situation, records the manager's message and marks the document as
                        // cancelled.
                        vRow.Situacao = (int)DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        // Only this rejection path fills DescricaoRespostaEnvio, DtRespostaEnvio
                        // and DtCancelamento. The 138 and 139 paths leave those fields unchanged,
                        // and the additional messages reach only the client result.
                        vRow.NumeroPreGerenciamentoRisco = null;
                        vRow.DescricaoRespostaEnvio = vMensagemRetornoGerenciadora;
                        vRow.DtRespostaEnvio = DateTime.Now;
                        vRow.DtCancelamento = DateTime.Now;
                        vRow.DtAlt = DateTime.Now;
                        vGerarDocumentoAutomatico_PreGerenciamentoRisco.Update(vRow);
                    }
                }
            }

            // Every path ends here unless a database call, the deserialization or the alert
            // read-back throws.
            return vRetornoWSDrateVio;
        }
        #endregion

        #region ProcessarRetornoGetStatusMonitoramento
        /// <summary>
        /// Interprets a status reply without writing to the database. A transport error is thrown
        /// rather than returned, so the caller's catch logs it and returns Falha.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoGetStatusPreSM(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, retornoWSRaster pRetornoWS, DrateVio.Virtual.Types.SolriRa.PreGerenciamentoRiscoSelectRetorno pPreGerenciamentoRiscoSelect)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio vRetornoWSDrateVio = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio();

            if (pRetornoWS.erro)
            {
                vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetornoWSDrateVio.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                throw new Exception(vRetornoWSDrateVio.Mensagem);
            }

            // The reply is deserialized as retStatusPreSM. A zero CodErro reports the same success
            // text that the send path uses.
            DrateVio.Virtual.Types.SolriRa.Raster.retStatusPreSM vretStatusPreSM = DrateVio.Virtual.Types.SolriRa.Raster.retStatusPreSM.Deserialize(pRetornoWS.xmlRetorno);
            if (vretStatusPreSM.CodErro == 0)
            {
                vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                vRetornoWSDrateVio.Mensagem = "Arquivo enviado com sucesso!";
            }
            else
            {
                string vMensagemRetornoGerenciadora = vretStatusPreSM.MsgErro;

                vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetornoWSDrateVio.Mensagem = "Rejeitado pela gerenciadora de risco: " + vMensagemRetornoGerenciadora;
            }
            return vRetornoWSDrateVio;
        }
        #endregion

        #region ProcessarRetornoGetPreSM
        /// <summary>
        /// Interprets a GetPreSM reply. Transport errors are thrown for the caller to log, and a
        /// nonzero CodErro rejects the request and resets the stored record.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoGetPreSM(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, retornoWSRaster pRetornoWS, DrateVio.Virtual.Types.SolriRa.PreGerenciamentoRiscoSelectRetorno pPreGerenciamentoRiscoSelect)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio vRetornoWSDrateVio = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio();

            if (pRetornoWS.erro)
            {
                vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetornoWSDrateVio.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                throw new Exception(vRetornoWSDrateVio.Mensagem);
            }

            DrateVio.Virtual.Types.SolriRa.Raster.retPreSM vretPreSM = DrateVio.Virtual.Types.SolriRa.Raster.retPreSM.Deserialize(pRetornoWS.xmlRetorno);
            if (vretPreSM.CodErro == 0)
            {
                vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                vRetornoWSDrateVio.Mensagem = "Arquivo enviado com sucesso!";
            }
            else
            {
                string vMensagemRetornoGerenciadora = vretPreSM.MsgErro;

                vRetornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                vRetornoWSDrateVio.Mensagem = "Rejeitado pela gerenciadora de risco: " + vMensagemRetornoGerenciadora;

                // This reset clears more than the 138 and 139 paths of the send processor: besides
                // Situacao 1 and the number, it also empties DescricaoRespostaEnvio and
                // DtRespostaEnvio.
                using (DrateVio.Virtual.BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco vGerarDocumentoAutomatico_PreGerenciamentoRisco = new DrateVio.Virtual.BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(conexao))
                {
                    DrateVio.Virtual.Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco vRow = vGerarDocumentoAutomatico_PreGerenciamentoRisco.Select(pPreGerenciamentoRiscoSelect.ID);
                    vRow.Situacao = 1;
                    vRow.NumeroPreGerenciamentoRisco = null;
                    vRow.DescricaoRespostaEnvio = null;
                    vRow.DtRespostaEnvio = null;
                    vRow.DtAlt = DateTime.Now;
                    vGerarDocumentoAutomatico_PreGerenciamentoRisco.Update(vRow);
                }
            }

            return vRetornoWSDrateVio;
        }
        #endregion

        #endregion

        #region Métodos Privados

        #region Transmitir
        /// <summary>
        /// Método para transmitir
        /// </summary>
        private retornoWSRaster TransmitirPreGerenciamentoRisco(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, DrateVio.Virtual.Types.SolriRa.Raster.SetPreSM pSetPreSM)
        {
            // Sends the payload under the operation name "setPreSM" to the URL taken from the
            // configuration's LoginWS.
            var t = WebServiceRasterEnviar(pSetPreSM, "setPreSM", pConfiguracao.LoginWS.URL);
            // Loops until the task finishes, which keeps the calling thread occupied and makes the
            // method synchronous for its callers.
            while (!t.IsCompleted) { }
            // If the task faulted, reading Result throws an AggregateException that wraps the
            // fault.
            return t.Result;
        }
        #endregion

        #region Save
        /// <summary>
        /// Método Gravar xml do pré-gerenciamento de risco
        /// </summary>
        /// <param name="pID">registro do pré-gerenciamento de risco</param>
        private void SaveXmlPreGrBD(long pID, DrateVio.Virtual.Types.SolriRa.Enums.Operacao pOperacao, string pComplemento,
            string pXmlEnvio, string pXmlRetorno, string cMensagemRetornoDetalhada = null)
        {
            // Upserts one XML record keyed by the record ID, the operation as an int, and the
            // complement text.
            DrateVio.Virtual.BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml bll = new DrateVio.Virtual.BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml();

            DrateVio.Virtual.Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml vMonitoramento_Xml = new DrateVio.Virtual.Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml();
            vMonitoramento_Xml = bll.Select(conexao, pID, (int)pOperacao, pComplemento);

            // An id greater than zero means a row already exists for that key, so it is updated
            // instead of inserted.
            if (vMonitoramento_Xml.id > 0)
            {
                // Empty strings are stored as null in both branches, so an empty reply and a
                // missing reply look the same in the table.
                vMonitoramento_Xml.XmlEnvio = string.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
                vMonitoramento_Xml.XmlRetorno = string.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
                // The detailed message is always overwritten. When the argument is left at its
                // default of null, the previous text is cleared.
                vMonitoramento_Xml.MensagemRetornodetalhada = cMensagemRetornoDetalhada;
                vMonitoramento_Xml.DtAlt = DateTime.Now;
                bll.Update(vMonitoramento_Xml);
            }
            else
            {
                // New rows take their id from the BLL sequence and store the key fields along with
                // the XML.
                vMonitoramento_Xml.id = bll.GeraSequencia();
                vMonitoramento_Xml.idPreGerenciamentoRisco = pID;
                vMonitoramento_Xml.Operacao = (int)pOperacao;
                vMonitoramento_Xml.Complemento = pComplemento;
                vMonitoramento_Xml.XmlEnvio = string.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
                vMonitoramento_Xml.XmlRetorno = string.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
                vMonitoramento_Xml.MensagemRetornodetalhada = cMensagemRetornoDetalhada;
                vMonitoramento_Xml.DtInc = DateTime.Now;
                bll.Insert(vMonitoramento_Xml);
            }
        }

        /// <summary>
        /// Método para chamar o SaveXmlPreGrBD
        /// </summary>
        private void GravarXMLPreGerenciamentoRisco(long pID, DrateVio.Virtual.Types.SolriRa.Raster.SetPreSM pSetPreSM, retornoWSRaster pRetornoWS)
        {
            // The whole body is wrapped in a try block, so a failure while recording is only
            // logged and never reaches the caller.
            try
            {
                System.Xml.XmlDocument vXmlEnvio = null;
                System.Xml.XmlDocument vXmlRetorno = null;
                string vInformacoesRetorno = null;

                if (pSetPreSM != null)
                {
                    try
                    {
                        // A serialization failure is ignored, leaving vXmlEnvio null while
                        // recording continues.
                        vXmlEnvio = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(pSetPreSM);
                    }
                    catch { }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        // Parses the reply text into a document for the SaveXml copy. A parse
                        // failure is ignored.
                        vXmlRetorno = new System.Xml.XmlDocument();
                        vXmlRetorno.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch
                    { }

                    try
                    {
                        // Builds a short summary of the reply. vInformacoesRetorno starts as null,
                        // and += on null yields just the formatted text, for example "CodErro: 0,
                        // MsgErro: " when MsgErro is null.
                        DrateVio.Virtual.Types.SolriRa.Raster.retPreSM vretPreSM = DrateVio.Virtual.Types.SolriRa.Raster.retPreSM.Deserialize(pRetornoWS.xmlRetorno);
                        vInformacoesRetorno += string.Format("CodErro: {0}, MsgErro: {1}", vretPreSM.CodErro.ToString(), vretPreSM.MsgErro);
                    }
                    catch
                    { }
                }

                // The database record stores the raw strings from pRetornoWS rather than the
                // parsed documents, so XML that fails to parse is still kept. If pRetornoWS is
                // null, this line throws and only the outer catch runs.
                SaveXmlPreGrBD(pID, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.PREGR_ENVIO, "PreGerenciamentoRisco", pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, vInformacoesRetorno);

                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", DrateVio.Virtual.OpenAccess.TipoMensagemLog.Informacao);
                // A second copy is written through SaveXml using the parsed documents, labelled
                // "PreGR_SetPreSM" and the ID as text. It runs only after the database save and
                // the log line succeed.
                SaveXml("PreGR_SetPreSM", pID.ToString(), vXmlEnvio, vXmlRetorno);
            }
            catch (Exception ex)
            {
                // The error is logged with its message, inner exception and stack trace, and the
                // method returns normally.
                string vMensagemRetorno = ex.Message == null ? "" : ex.Message.ToString();
                string vInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string vStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string vMensagemRetornoSql = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}",
                    vMensagemRetorno, vInnerException, vStackTrace);

                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(vMensagemRetornoSql, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }
        }
        #endregion

        #endregion

        #region Construtor
        /// <summary>
        /// Stores the connection that the BLL objects in this class are constructed with, and that
        /// SaveXmlPreGrBD passes to its lookup.
        /// </summary>
        public Raster(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }
        #endregion
    }
}
