/*
 * Sends a trip to an external risk-management web service and handles the follow-up calls on its
 * pre-SM: confirming it, reading its status and reading it back. EnviarViagem loads the risk
 * record and configuration for the first DUV's sequence. It registers and optionally vets the
 * driver, tractor and up to three trailers, then cancels other open pre-GRs for the same risk
 * manager and vehicle. It then builds a SetPreSM message, transmits it, records the exchanged XML
 * and hands the reply to ProcessarRetornoSetPreSM. The other three methods repeat the same
 * generate, transmit, record XML, process reply sequence with their own message types, and a throw
 * in any of their stages becomes a logged Falha result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.BLL.SolriRa;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.Services.SolriRa
{
    public partial class Raster
    {
        /// <summary>
        /// Método responsável pelo envio de uma viagem no SolriRa
        /// </summary>
        /// <returns>Retorna o status onde 0-Sem enviar, 1-Enviado, 2-Erro no envio, 4-Vigente,5-Cancelado,6-Realizado, e a mensagem de retorno em caso de erro.</returns>
        public RetornoWSDrateVio EnviarViagem(List<DUVResumido> pDUVList)
        {
            // Filled in only on the failure paths; on success the method returns the object built
            // by ProcessarRetornoSetPreSM instead of this one.
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();

            // Declared outside the try blocks because every later stage reads it. Once Inicializar
            // finishes without returning it is non-null, since a null result would make the Erro
            // check throw into the catch below.
            Types.SolriRa.GerenciamentoRiscoSelectRetorno gerenciamentoRiscoSelect = null;
            // Both this and setPreSM stay null until the Gerar Mensagem and Enviar Mensagem
            // stages, and each of those stages returns on a throw, so the recording and processing
            // steps run only after both were assigned.
            Raster.retornoWSRaster retornoWebservice = null;
            Types.SolriRa.Raster.SetPreSM setPreSM = null;
            // Left unassigned: the compiler accepts its later use only because the Inicializar
            // catch returns, so any new path out of that catch that does not return would stop
            // this method from compiling.
            Types.SolriRa.Configuracao configuracao;

            // Collects non-fatal problems from the registration and vetting stages, each prefixed
            // with a bracketed tag such as [CADASTRO MOTORISTA], and is passed to
            // ProcessarRetornoSetPreSM at the end; none of these problems stops the send.
            List<string> mensagemAdicional = new List<string>();
            // Sequence key taken from the DUV list rather than from the risk record; it drives the
            // record lookup, the configuration, the registration calls, the unlinked pre-GR
            // lookup, the reload and the XML log.
            long sequenciaAtual = 0;

            #region Inicializar

            // Only the first DUV in the list is read; further entries do not affect this method. A
            // null list makes FirstOrDefault throw, which the catch below turns into a Falha
            // result.
            try
            {
                // usado dados do DUV pq pode está fazendo a transferencia de viagens e as vezes a U_TIBC não está na T
                sequenciaAtual = pDUVList.FirstOrDefault().SequenciaGR;

                // Loads the risk record from which every following stage reads the driver CPF,
                // vehicle plates, risk manager id and pre-GR code.
                gerenciamentoRiscoSelect = new BLL.GerenciamentoRisco(this.conexao).SelectGerenciamentoRisco(sequenciaAtual);

                // The BLL reports lookup problems through Erro and Mensagem rather than by
                // throwing, so the message is rethrown here to reach the shared catch and end the
                // method with that text.
                if (gerenciamentoRiscoSelect.Erro)
                {
                    throw new Exception(gerenciamentoRiscoSelect.Mensagem);
                }

                // Reads the integration settings for the same sequence; its flags later decide
                // whether driver and vehicle vetting run.
                configuracao = BLL.SolriRa.SolriRa.ObterConfiguracao(this.conexao, sequenciaAtual);
            }
            catch (Exception ex)
            {
                // Every catch in this file follows the same pattern: null-guarded copies of the
                // message, inner exception and stack trace, one full log entry, and only the short
                // message handed back to the caller.
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string separador = Environment.NewLine;

                string mensagemRetorno = string.Format("{0}", message);
                // Example: an exception with message X and no inner exception is logged as
                // "Message: X," then " InnerException: ," then " StackTrace: ..." on three lines
                // joined by Environment.NewLine.
                string log = string.Format("Message: {0}," + separador + " InnerException: {1}," + separador + " StackTrace: {2}", message, innerException, stackTrace);

                // The full text goes to LogProvider.LogAtual at error level; this log entry is the
                // only place where the inner exception and stack trace are kept.
                LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Erro);

                // Failing here ends the method before anything is sent, so no registration,
                // cancellation or transmission takes place.
                retornoWSDrateVio.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = mensagemRetorno;

                // Only SituacaoEnvio and Mensagem are set on the returned object at this point.
                return retornoWSDrateVio;
            }

            #endregion Inicializar

            #region Cadastro

            // Registration stage: failures reported by the called methods are collected in
            // mensagemAdicional and do not stop the send. All calls share one try, so an exception
            // from one call skips the remaining registrations in this stage.
            try
            {
                //Cadastro do Motorista               
                Types.SolriRa.RetornoWSMotorista retornoCadastroMotorista = ConsultarCadastrarMotorista(configuracao,
                    gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                    gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                    gerenciamentoRiscoSelect.IdGerenciadoraRisco,
                    sequenciaAtual,
                    0,
                    gerenciamentoRiscoSelect.MotoristaCpf,
                    gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                // A Falha result only adds a tagged note; the vehicle registrations below still
                // run.
                if (retornoCadastroMotorista.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                {
                    mensagemAdicional.Add("[CADASTRO MOTORISTA]: " + retornoCadastroMotorista.Mensagem);
                }

                //Cadastro do Veiculo Cavalo
                Types.SolriRa.RetornoWSVeiculo retornoCadastroVeiculoCavalo = ConsultarCadastrarVeiculo(configuracao,
                    gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                    gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                    gerenciamentoRiscoSelect.IdGerenciadoraRisco,
                    sequenciaAtual,
                    0,
                    gerenciamentoRiscoSelect.Veiculo,
                    gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                // The tractor plate comes from Veiculo and is registered unconditionally, unlike
                // the trailers.
                if (retornoCadastroVeiculoCavalo.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                {
                    mensagemAdicional.Add("[CADASTRO VEÍCULO CAVALO]: " + retornoCadastroVeiculoCavalo.Mensagem);
                }

                // Trailers are optional: a null or empty Carreta1 skips its registration. Carreta2
                // and Carreta3 follow the same rule independently, so a missing Carreta1 does not
                // stop Carreta2 from being registered.
                if ((gerenciamentoRiscoSelect.Carreta1 != null) && !String.IsNullOrEmpty(gerenciamentoRiscoSelect.Carreta1))
                {
                    //Cadastro do Veiculo Carreta1
                    Types.SolriRa.RetornoWSVeiculo retornoCadastroVeiculoCarreta1 = ConsultarCadastrarVeiculo(configuracao,
                                                        gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                                                        gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                                                        gerenciamentoRiscoSelect.IdGerenciadoraRisco,
                                                        sequenciaAtual,
                                                        0,
                                                        gerenciamentoRiscoSelect.Carreta1,
                                                        gerenciamentoRiscoSelect.UsuarioCodigoInclusao);


                    // Trailer failures are tagged with their slot number so the notes can be told
                    // apart in mensagemAdicional.
                    if (retornoCadastroVeiculoCarreta1.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                    {
                        mensagemAdicional.Add("[CADASTRO VEÍCULO CARRETA1]: " + retornoCadastroVeiculoCarreta1.Mensagem);
                    }
                }

                if ((gerenciamentoRiscoSelect.Carreta2 != null) && !String.IsNullOrEmpty(gerenciamentoRiscoSelect.Carreta2))
                {
                    //Cadastro do Veiculo Carreta2
                    Types.SolriRa.RetornoWSVeiculo retornoCadastroVeiculoCarreta2 = ConsultarCadastrarVeiculo(configuracao,
                                                         gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                                                         gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                                                         gerenciamentoRiscoSelect.IdGerenciadoraRisco,
                                                         sequenciaAtual,
                                                         0,
                                                         gerenciamentoRiscoSelect.Carreta2,
                                                         gerenciamentoRiscoSelect.UsuarioCodigoInclusao);


                    if (retornoCadastroVeiculoCarreta2.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                    {
                        mensagemAdicional.Add("[CADASTRO VEÍCULO CARRETA2]: " + retornoCadastroVeiculoCarreta2.Mensagem);
                    }
                }

                // Carreta3 is the last trailer slot checked; no more than three trailers are
                // registered.
                if ((gerenciamentoRiscoSelect.Carreta3 != null) && !String.IsNullOrEmpty(gerenciamentoRiscoSelect.Carreta3))
                {
                    //Cadastro do Veiculo Carreta3
                    Types.SolriRa.RetornoWSVeiculo retornoCadastroVeiculoCarreta3 = ConsultarCadastrarVeiculo(configuracao,
                                                          gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                                                          gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                                                          gerenciamentoRiscoSelect.IdGerenciadoraRisco,
                                                          sequenciaAtual,
                                                          0,
                                                          gerenciamentoRiscoSelect.Carreta3,
                                                          gerenciamentoRiscoSelect.UsuarioCodigoInclusao);


                    if (retornoCadastroVeiculoCarreta3.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                    {
                        mensagemAdicional.Add("[CADASTRO VEÍCULO CARRETA3]: " + retornoCadastroVeiculoCarreta3.Mensagem);
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the Inicializar catch, this one only logs: mensagemAdicional gets no
                // entry for the exception and the method continues to the vetting stage.
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemRetorno = string.Format("{0}", message);
                string separador = Environment.NewLine;
                string log = string.Format("Message: {0}," + separador + " InnerException: {1}," + separador + " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Erro);
            }

            #endregion Cadastro

            #region Pesquisa

            // Vetting stage: each party is first asked for its current vetting result, and a new
            // vetting request is made only when that answer has EfetuarPesquisa set. These calls
            // pass gerenciamentoRiscoSelect.Sequencia where the registration stage passed
            // sequenciaAtual.
            try
            {

                // Driver vetting runs only when the configuration flag equals the UtilizarPesquisa
                // enum value; any other stored value skips it.
                if (configuracao.UtilizarPesquisaMotorista == (int)Types.SolriRa.Enums.PesquisaMotorista.UtilizarPesquisa)
                {
                    Types.SolriRa.RetornoWSMotorista retornoConsultaPesquisaMotorista = ConsultarResultadoPesquisaMotorista(configuracao,
                                                       gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                                                       gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                                                       gerenciamentoRiscoSelect.Sequencia,
                                                       0,
                                                       gerenciamentoRiscoSelect.MotoristaCpf,
                                                       gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                    // A failed query adds a note and skips the vetting request for the driver.
                    if (retornoConsultaPesquisaMotorista.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                    {
                        mensagemAdicional.Add("[CONSULTA PESQUISA MOTORISTA]: " + retornoConsultaPesquisaMotorista.Mensagem);
                    }
                    else
                    {
                        if (retornoConsultaPesquisaMotorista.EfetuarPesquisa)
                        {
                            Types.SolriRa.RetornoWSMotorista retornoPesquisaMotorista = PesquisaMotorista(configuracao,
                                                       gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                                                       gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                                                       gerenciamentoRiscoSelect.Sequencia,
                                                       0,
                                                       gerenciamentoRiscoSelect.MotoristaCpf,
                                                       gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                            // The vetting request's message is recorded whatever its
                            // SituacaoEnvio, so successful requests also leave a note in
                            // mensagemAdicional.
                            mensagemAdicional.Add("[PESQUISA MOTORISTA]: " + retornoPesquisaMotorista.Mensagem);
                        }
                    }
                }

                // Vehicle vetting has its own flag, and the trailer checks are nested inside this
                // block, so trailers are vetted only when vehicle vetting is enabled, even though
                // they were registered above.
                if (configuracao.UtilizarPesquisaVeiculo == (int)Types.SolriRa.Enums.PesquisaVeiculo.UtilizarPesquisa)
                {
                    Types.SolriRa.RetornoWSVeiculo retornoPesquisaVeiculo = ConsultarResultadoPesquisaVeiculo(configuracao,
                                                        gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                                                        gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                                                        gerenciamentoRiscoSelect.Sequencia,
                                                        0,
                                                        gerenciamentoRiscoSelect.Veiculo,
                                                        gerenciamentoRiscoSelect.UsuarioCodigoInclusao);


                    // A failed tractor query adds a note and skips only the tractor's vetting
                    // request; the trailer checks below still run.
                    if (retornoPesquisaVeiculo.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                    {
                        mensagemAdicional.Add("[CONSULTA PESQUISA VEÍCULO CAVALO]: " + retornoPesquisaVeiculo.Mensagem);
                    }
                    else
                    {
                        // EfetuarPesquisa is read only on a non-failing answer; when it is false
                        // no request is made and no note is added.
                        if (retornoPesquisaVeiculo.EfetuarPesquisa)
                        {
                            Types.SolriRa.RetornoWSVeiculo retropnoStatusPesquisaVeiculo = PesquisaVeiculo(configuracao,
                                                        gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                                                        gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                                                        gerenciamentoRiscoSelect.Sequencia,
                                                        0,
                                                        gerenciamentoRiscoSelect.Veiculo,
                                                        gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                            mensagemAdicional.Add("[PESQUISA VEÍCULO CAVALO]: " + retropnoStatusPesquisaVeiculo.Mensagem);
                        }
                    }

                    // Same query-then-request sequence as the tractor, skipped when Carreta1 is
                    // null or empty; Carreta2 and Carreta3 below repeat it with their own tags.
                    if ((gerenciamentoRiscoSelect.Carreta1 != null) && !String.IsNullOrEmpty(gerenciamentoRiscoSelect.Carreta1))
                    {
                        Types.SolriRa.RetornoWSVeiculo retornoPesquisaVeiculoCarreta1 = ConsultarResultadoPesquisaVeiculo(configuracao,
                                                            gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                                                            gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                                                            gerenciamentoRiscoSelect.Sequencia,
                                                            0,
                                                            gerenciamentoRiscoSelect.Carreta1,
                                                            gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                        // Per-trailer failures are handled the same way as the tractor's, each
                        // with its own numbered tag.
                        if (retornoPesquisaVeiculoCarreta1.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                        {
                            mensagemAdicional.Add("[CONSULTA PESQUISA VEÍCULO CARRETA 01]: " + retornoPesquisaVeiculoCarreta1.Mensagem);
                        }
                        else
                        {
                            if (retornoPesquisaVeiculoCarreta1.EfetuarPesquisa)
                            {
                                Types.SolriRa.RetornoWSVeiculo retropnoStatusPesquisaVeiculoCarreta1 = PesquisaVeiculo(configuracao,
                                                            gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                                                            gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                                                            gerenciamentoRiscoSelect.Sequencia,
                                                            0,
                                                            gerenciamentoRiscoSelect.Carreta1,
                                                            gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                                mensagemAdicional.Add("[PESQUISA VEÍCULO CARRETA 01]: " + retropnoStatusPesquisaVeiculoCarreta1.Mensagem);
                            }
                        }
                    }

                    if ((gerenciamentoRiscoSelect.Carreta2 != null) && !String.IsNullOrEmpty(gerenciamentoRiscoSelect.Carreta2))
                    {
                        Types.SolriRa.RetornoWSVeiculo retornoPesquisaVeiculoCarreta2 = ConsultarResultadoPesquisaVeiculo(configuracao,
                                                            gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                                                            gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                                                            gerenciamentoRiscoSelect.Sequencia,
                                                            0,
                                                            gerenciamentoRiscoSelect.Carreta2,
                                                            gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                        if (retornoPesquisaVeiculoCarreta2.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                        {
                            mensagemAdicional.Add("[CONSULTA PESQUISA VEÍCULO CARRETA 02]: " + retornoPesquisaVeiculoCarreta2.Mensagem);
                        }
                        else
                        {
                            if (retornoPesquisaVeiculoCarreta2.EfetuarPesquisa)
                            {
                                Types.SolriRa.RetornoWSVeiculo retropnoStatusPesquisaVeiculoCarreta2 = PesquisaVeiculo(configuracao,
                                                            gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                                                            gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                                                            gerenciamentoRiscoSelect.Sequencia,
                                                            0,
                                                            gerenciamentoRiscoSelect.Carreta2,
                                                            gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                                mensagemAdicional.Add("[PESQUISA VEÍCULO CARRETA 02]: " + retropnoStatusPesquisaVeiculoCarreta2.Mensagem);
                            }
                        }
                    }

                    // Third and last trailer slot in the vetting stage.
                    if ((gerenciamentoRiscoSelect.Carreta3 != null) && !String.IsNullOrEmpty(gerenciamentoRiscoSelect.Carreta3))
                    {
                        Types.SolriRa.RetornoWSVeiculo retornoPesquisaVeiculoCarreta3 = ConsultarResultadoPesquisaVeiculo(configuracao,
                                                            gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                                                            gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                                                            gerenciamentoRiscoSelect.Sequencia,
                                                            0,
                                                            gerenciamentoRiscoSelect.Carreta3,
                                                            gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                        if (retornoPesquisaVeiculoCarreta3.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                        {
                            mensagemAdicional.Add("[CONSULTA PESQUISA VEÍCULO CARRETA 03]: " + retornoPesquisaVeiculoCarreta3.Mensagem);
                        }
                        else
                        {
                            if (retornoPesquisaVeiculoCarreta3.EfetuarPesquisa)
                            {
                                Types.SolriRa.RetornoWSVeiculo retropnoStatusPesquisaVeiculoCarreta3 = PesquisaVeiculo(configuracao,
                                                            gerenciamentoRiscoSelect.GrupoDocumentoOrigem,
                                                            gerenciamentoRiscoSelect.EmpresaDocumentoOrigem,
                                                            gerenciamentoRiscoSelect.Sequencia,
                                                            0,
                                                            gerenciamentoRiscoSelect.Carreta3,
                                                            gerenciamentoRiscoSelect.UsuarioCodigoInclusao);

                                mensagemAdicional.Add("[PESQUISA VEÍCULO CARRETA 03]: " + retropnoStatusPesquisaVeiculoCarreta3.Mensagem);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Logged only; a throw anywhere in this stage skips the remaining vetting calls
                // and the method moves on to the cancellations.
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemRetorno = string.Format("{0}", message);
                string separador = Environment.NewLine;
                string log = string.Format("Message: {0}," + separador + " InnerException: {1}," + separador + " StackTrace: {2}", message, innerException, stackTrace);
                LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Erro);
            }

            #endregion Pesquisa

            #region Cancelar Pre GR Sem Vincular

            // Cancels automatically generated pre-GRs that were never linked. This block and the
            // next have no try/catch, so an exception here leaves EnviarViagem instead of
            // producing a Falha result. The using block disposes the BLL object once the loop
            // ends.
            using (BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco bllGerarDocumentoAutomatico_PreGR = new BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(this.conexao))
            {
                // Candidates are selected by risk manager id, tractor plate and the current
                // sequence.
                foreach (Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco item in bllGerarDocumentoAutomatico_PreGR.SelectByGerenciadoraRisco(gerenciamentoRiscoSelect.IdGerenciadoraRisco, gerenciamentoRiscoSelect.Veiculo, sequenciaAtual))
                {
                    // An entry is cancelled only when it has neither a sequence that used it nor a
                    // sequence that already cancelled it; either value being set skips it, so an
                    // entry already marked as cancelled is not cancelled again.
                    if (!item.SequenciagrUtilizado.HasValue) //Se nem chegou utilizar
                    {
                        if (!item.SequenciagrCancelou.HasValue) //Se nem chegou cancelar
                            this.CancelarPreGerenciamentoRisco(configuracao, item.id, sequenciaAtual, true);
                    }
                }
            }

            #endregion Cancelar Pre GR Sem Vincular

            #region Cancelar Pre GR

            // Cancels each Vigente pre-GR for the same risk manager and tractor except the current
            // record's own, so among those pre-GRs only the current one is left untouched.
            using (BLL.GerenciamentoRisco bllGerenciamentoRisco = new BLL.GerenciamentoRisco(this.conexao))
            {
                foreach (Types.GerenciamentoRisco itemPreGR in bllGerenciamentoRisco.SelectPreGerenciamentoRisco(gerenciamentoRiscoSelect.IdGerenciadoraRisco, gerenciamentoRiscoSelect.Veiculo, (int)Types.SolriRa.Enums.SituacaoPreGerenciamentoRisco.Vigente))
                {
                    //não cancelar o próprio pré-GR, verifica se é o próprio
                    if (gerenciamentoRiscoSelect.Sequencia != itemPreGR.Sequencia)
                        this.CancelarPreSM(configuracao, itemPreGR.Sequencia);
                }
            }

            #endregion Cancelar Pre GR

            #region Consultar e Validar o Pre GR Selecionado

            // Checked only when the record already carries a pre-GR code other than "0" and that
            // pre-GR is Vigente; otherwise the record loaded in Inicializar is used as is.
            if (gerenciamentoRiscoSelect.CodigoPreGerenciamentoRisco != "0" && gerenciamentoRiscoSelect.SituacaoPreGerenciamentoRisco == (int)Types.SolriRa.Enums.SituacaoPreGerenciamentoRisco.Vigente)
            {
                try
                {
                    // Convert.ToInt32 throws on a non-numeric code, which the catch below turns
                    // into a Falha result before any message is built.
                    Types.SolriRa.RetornoWSDrateVio retornoConsultarPreSM = this.GetPreSM(configuracao, Convert.ToInt32(gerenciamentoRiscoSelect.CodigoPreGerenciamentoRisco), gerenciamentoRiscoSelect);

                    // On Falha the record is read again by sequenciaAtual, so the message
                    // generated next uses the values now stored in the database rather than the
                    // copy loaded at the start. A successful read keeps the current copy.
                    if (retornoConsultarPreSM.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                    {
                        gerenciamentoRiscoSelect = new BLL.GerenciamentoRisco(this.conexao).SelectGerenciamentoRisco(sequenciaAtual);
                    }
                }
                catch (Exception ex)
                {
                    string message = ex.Message == null ? "" : ex.Message.ToString();
                    string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                    string separador = Environment.NewLine;

                    string mensagemRetorno = string.Format("{0}", message);
                    string log = string.Format("Message: {0}," + separador + " InnerException: {1}," + separador + " StackTrace: {2}", message, innerException, stackTrace);

                    LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Erro);

                    // Unlike the registration and vetting stages, an error here aborts the send.
                    retornoWSDrateVio.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    retornoWSDrateVio.Mensagem = mensagemRetorno;

                    return retornoWSDrateVio;
                }
            }

            #endregion Consultar e Validar o Pre GR Selecionado

            #region Gerar Mensagem

            // Builds the SetPreSM request from the configuration and the possibly reloaded record;
            // the registration and vetting results are not passed to the builder.
            try
            {
                // A throw while building returns Falha before anything is transmitted, after the
                // registrations, vetting and cancellations above have already happened.
                setPreSM = (new BLL.SolriRa.Raster.SetPreSM(this.conexao)).GerarSetPreSM(configuracao, gerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string separador = Environment.NewLine;

                string mensagemRetorno = string.Format("{0}", message);
                string log = string.Format("Message: {0}," + separador + " InnerException: {1}," + separador + " StackTrace: {2}", message, innerException, stackTrace);

                LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = mensagemRetorno;

                return retornoWSDrateVio;
            }

            #endregion Gerar Mensagem

            #region Enviar Mensagem

            // Transmission; a throw here returns Falha without recording any XML.
            try
            {
                // Sends the built SetPreSM with the same configuracao that was used to build it.
                retornoWebservice = TransmitirViagem(configuracao, setPreSM);
            }
            catch (Exception ex)
            {
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string separador = Environment.NewLine;

                string mensagemRetorno = string.Format("{0}", message);
                string log = string.Format("Message: {0}," + separador + " InnerException: {1}," + separador + " StackTrace: {2}", message, innerException, stackTrace);

                LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = mensagemRetorno;

                return retornoWSDrateVio;
            }

            // Runs only after TransmitirViagem returned normally, storing the request and reply
            // under sequenciaAtual. It sits outside any try, so an exception while recording
            // leaves the method.
            GravarXMLSetPreSM(sequenciaAtual, setPreSM, retornoWebservice);

            #endregion Enviar Mensagem

            #region Processar Retorno

            // The processed reply is returned as is; mensagemAdicional is handed over here, and a
            // throw while processing yields a Falha result whose message holds only the exception
            // text.
            try
            {
                return this.ProcessarRetornoSetPreSM(configuracao, retornoWebservice, gerenciamentoRiscoSelect, mensagemAdicional);
            }
            catch (Exception ex)
            {
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string separador = Environment.NewLine;

                string mensagemRetorno = string.Format("{0}", message);
                string log = string.Format("Message: {0}," + separador + " InnerException: {1}," + separador + " StackTrace: {2}", message, innerException, stackTrace);

                LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = mensagemRetorno;

                return retornoWSDrateVio;
            }

            #endregion Processar Retorno
        }

        /// <summary>
        /// Método responsável pela efetivação da viagem transmitida no SolriRa
        /// </summary>
        /// <returns>Retorna o status onde 0-Sem enviar, 1-Enviado, 2-Erro no envio, 4-Vigente,5-Cancelado,6-Realizado, e a mensagem de retorno em caso de erro.</returns>
        public RetornoWSDrateVio SetEfetivaPreSM(Types.SolriRa.Configuracao pConfiguracao, int pCodigoPreSM, Types.SolriRa.GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, List<string> pMensagemAdicional)
        {
            // Confirms a previously sent pre-SM identified by pCodigoPreSM, in three guarded
            // stages: build the message, transmit it and process the reply. Any stage that throws
            // is logged and returns Falha with the exception message; otherwise the result of
            // ProcessarRetornoSetEfetivaPreSM is returned.
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();

            retornoWSRaster retornoWebservice = null;
            Types.SolriRa.Raster.SetEfetivaPreSM setEfetivaPreSM = null;

            #region Gerar Mensagem

            try
            {
                // pCodigoPreSM is handed to the message builder here, together with the
                // configuration and the risk record.
                setEfetivaPreSM = (new BLL.SolriRa.Raster.SetEfetivaPreSM(this.conexao)).GerarSetEfetivaPreSM(pConfiguracao, pCodigoPreSM, pGerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string separador = Environment.NewLine;

                string mensagemRetorno = string.Format("{0}", message);
                string log = string.Format("Message: {0}," + separador + " InnerException: {1}," + separador + " StackTrace: {2}", message, innerException, stackTrace);

                LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = mensagemRetorno;

                return retornoWSDrateVio;
            }

            #endregion Gerar Mensagem

            #region Enviar Mensagem

            try
            {
                // A throw here returns Falha before the exchange is recorded.
                retornoWebservice = TransmitirSetEfetivaPreSM(pConfiguracao, setEfetivaPreSM);
            }
            catch (Exception ex)
            {
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string separador = Environment.NewLine;

                string mensagemRetorno = string.Format("{0}", message);
                string log = string.Format("Message: {0}," + separador + " InnerException: {1}," + separador + " StackTrace: {2}", message, innerException, stackTrace);

                LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = mensagemRetorno;

                return retornoWSDrateVio;
            }

            // Recorded under the risk record's Sequencia, not a DUV sequence; like the other
            // recording calls it is outside a try, so its exceptions reach the caller.
            GravarXMLSetEfetivaPreSM(pGerenciamentoRiscoSelect.Sequencia, setEfetivaPreSM, retornoWebservice);

            #endregion Enviar Mensagem

            #region Processar Retorno

            try
            {
                // pMensagemAdicional is passed through unchanged by this method to the processing
                // of the confirmation reply.
                return this.ProcessarRetornoSetEfetivaPreSM(pConfiguracao, retornoWebservice, pGerenciamentoRiscoSelect, pMensagemAdicional);
            }
            catch (Exception ex)
            {
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string separador = Environment.NewLine;

                string mensagemRetorno = string.Format("{0}", message);
                string log = string.Format("Message: {0}," + separador + " InnerException: {1}," + separador + " StackTrace: {2}", message, innerException, stackTrace);

                LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = mensagemRetorno;

                return retornoWSDrateVio;
            }

            #endregion Processar Retorno
        }

        /// <summary>
        /// Método responsável pela consulta do status atual da viagem no SolriRa
        /// </summary>
        /// <returns>Retorna o status onde 0-Sem enviar, 1-Enviado, 2-Erro no envio, 4-Vigente,5-Cancelado,6-Realizado, e a mensagem de retorno em caso de erro.</returns>
        public RetornoWSDrateVio GetStatusPreSM(Types.SolriRa.Configuracao pConfiguracao, int pCodigoPreSM, Types.SolriRa.GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect)
        {
            // Queries the current status of the pre-SM with the same generate, transmit, record
            // XML, process reply sequence, each stage returning Falha with the exception message
            // if it throws.
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();

            retornoWSRaster retornoWebservice = null;
            Types.SolriRa.Raster.GetStatusPreSM getStatusPreSM = null;

            #region Gerar Mensagem

            try
            {
                // The status request is built from the configuration and the risk record.
                getStatusPreSM = (new BLL.SolriRa.Raster.GetStatusPreSM(this.conexao)).GerarGetStatusPreSM(pConfiguracao, pGerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string separador = Environment.NewLine;

                string mensagemRetorno = string.Format("{0}", message);
                string log = string.Format("Message: {0}," + separador + " InnerException: {1}," + separador + " StackTrace: {2}", message, innerException, stackTrace);

                LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = mensagemRetorno;

                return retornoWSDrateVio;
            }

            #endregion Gerar Mensagem

            #region Enviar Mensagem

            try
            {
                // A throw during transmission returns Falha and nothing is recorded for the
                // attempt.
                retornoWebservice = TransmitirGetStatusPreSM(pConfiguracao, getStatusPreSM);
            }
            catch (Exception ex)
            {
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string separador = Environment.NewLine;

                string mensagemRetorno = string.Format("{0}", message);
                string log = string.Format("Message: {0}," + separador + " InnerException: {1}," + separador + " StackTrace: {2}", message, innerException, stackTrace);

                LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = mensagemRetorno;

                return retornoWSDrateVio;
            }

            // The literal 0 is passed as the second argument here, as it is in GravarXMLGetPreSM
            // below; the record's Sequencia is the key.
            GravarXMLGetStatusPreSM(pGerenciamentoRiscoSelect.Sequencia, 0, getStatusPreSM, retornoWebservice);

            #endregion Enviar Mensagem

            #region Processar Retorno

            try
            {
                // No list of additional messages takes part in a status query, unlike the send and
                // the confirmation.
                return this.ProcessarRetornoGetStatusPreSM(pConfiguracao, retornoWebservice, pGerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string separador = Environment.NewLine;

                string mensagemRetorno = string.Format("{0}", message);
                string log = string.Format("Message: {0}," + separador + " InnerException: {1}," + separador + " StackTrace: {2}", message, innerException, stackTrace);

                LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = mensagemRetorno;

                return retornoWSDrateVio;
            }

            #endregion Processar Retorno
        }

        /// <summary>
        /// Método responsável pela recuperação de uma SM no SolriRa
        /// </summary>
        /// <returns>Retorna o status onde 0-Sem enviar, 1-Enviado, 2-Erro no envio, 4-Vigente,5-Cancelado,6-Realizado, e a mensagem de retorno em caso de erro.</returns>
        public RetornoWSDrateVio GetPreSM(Types.SolriRa.Configuracao pConfiguracao, int pCodigoPreSM, Types.SolriRa.GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect)
        {
            // Reads back a pre-SM. EnviarViagem calls it to check the record's Vigente pre-GR
            // before building a new SetPreSM and reloads the record when this returns Falha; each
            // stage that throws here returns Falha and so also leads to that reload.
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();

            retornoWSRaster retornoWebservice = null;
            Types.SolriRa.Raster.GetPreSM getPreSM = null;

            #region Gerar Mensagem

            try
            {
                // As in GetStatusPreSM, the request is built from the configuration and the risk
                // record.
                getPreSM = (new BLL.SolriRa.Raster.GetPreSM(this.conexao)).GerarGetPreSM(pConfiguracao, pGerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string separador = Environment.NewLine;

                string mensagemRetorno = string.Format("{0}", message);
                string log = string.Format("Message: {0}," + separador + " InnerException: {1}," + separador + " StackTrace: {2}", message, innerException, stackTrace);

                LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = mensagemRetorno;

                return retornoWSDrateVio;
            }

            #endregion Gerar Mensagem

            #region Enviar Mensagem

            try
            {
                // A throw during transmission returns Falha here and, when called from
                // EnviarViagem, leads to the record being reloaded there.
                retornoWebservice = TransmitirGetPreSM(pConfiguracao, getPreSM);
            }
            catch (Exception ex)
            {
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string separador = Environment.NewLine;

                string mensagemRetorno = string.Format("{0}", message);
                string log = string.Format("Message: {0}," + separador + " InnerException: {1}," + separador + " StackTrace: {2}", message, innerException, stackTrace);

                LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = mensagemRetorno;

                return retornoWSDrateVio;
            }

            // Stored under the record's Sequencia; failures in generation or transmission return
            // earlier, so nothing is recorded for them.
            GravarXMLGetPreSM(pGerenciamentoRiscoSelect.Sequencia, 0, getPreSM, retornoWebservice);

            #endregion Enviar Mensagem

            #region Processar Retorno

            try
            {
                // ProcessarRetornoGetPreSM sets the SituacaoEnvio that EnviarViagem checks to
                // decide whether to reload the risk record.
                return this.ProcessarRetornoGetPreSM(pConfiguracao, retornoWebservice, pGerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string separador = Environment.NewLine;

                string mensagemRetorno = string.Format("{0}", message);
                string log = string.Format("Message: {0}," + separador + " InnerException: {1}," + separador + " StackTrace: {2}", message, innerException, stackTrace);

                LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Erro);

                // This Falha from processing has the same SituacaoEnvio as a build or transmission
                // failure; only Mensagem tells them apart.
                retornoWSDrateVio.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = mensagemRetorno;

                return retornoWSDrateVio;
            }

            #endregion Processar Retorno
        }
    }
}
