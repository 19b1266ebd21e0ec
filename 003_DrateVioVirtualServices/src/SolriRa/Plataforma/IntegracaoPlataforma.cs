/*
 * Sends risk-management trips to an external platform as JSON over HTTP and records every
 * exchange. The two public entry points, EnviarViagem and CancelarViagem, each load the trip
 * record and two configuration objects into instance fields, then refresh the access token through
 * ValidarToken before building any request. EnviarViagem first asks which driver and vehicles are
 * already registered, registers the ones flagged as missing, and only then posts the monitoring
 * request; CancelarViagem posts a cancellation. Every request goes through TransmitirWS, which
 * waits on WebServicePlataforma and returns the sent and received JSON or an error text. Payloads
 * are stored in the database and in files, and each outcome is written back to the trip record.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.SolriRa;
using DrateVio.Virtual.BLL.SolriRa.IntegracaoPlataforma.Interface;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.SolriRa.Enums;
using DrateVio.Virtual.Types.SolriRa.Plataforma;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using Enums = DrateVio.Virtual.Types.SolriRa.Enums;

namespace DrateVio.Virtual.Services.SolriRa.Plataforma
{
    /// <summary>
    /// Works on shared instance state. Each entry point overwrites configuracao and
    /// configuracaoPlataforma, and the private helpers read those fields. The helpers therefore
    /// depend on an entry point having loaded the fields first, and two operations on one instance
    /// share and replace the same configuration.
    /// </summary>
    public class IntegracaoPlataforma
    {
        /// <summary>
        /// Database connection passed to every BLL and DAL object created here. Only the
        /// two-argument constructor sets it.
        /// </summary>
        private PelvivioConnection conexao = null;
        /// <summary>
        /// General integration settings loaded per trip sequence by the entry points. They are
        /// handed to the Plataforma builder along with the platform settings.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.Configuracao configuracao = null;
        /// <summary>
        /// Platform settings: emission environment, homologation and production URLs, credentials,
        /// token and token expiry. ValidarToken returns this same object after possibly refreshing
        /// its token, and callers assign the result back here.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.Plataforma.Configuracao configuracaoPlataforma = null;
        /// <summary>
        /// Supplies nomeGerenciadora, which names the partner folder in SaveJson, and is passed to
        /// every Plataforma builder. The parameterless constructor leaves it null.
        /// </summary>
        private IPlataformaGerenciadora plataformaGerenciadora;

        /// <summary>
        /// Result of one HTTP exchange. When erro is true, mensagem holds the reason. jsonEnvio is
        /// filled only for POST requests, and jsonRetorno only after a success status code.
        /// </summary>
        public class retornoWSPlataforma
        {
            public bool erro { get; set; }
            public string mensagem { get; set; }
            public string jsonEnvio { get; set; }
            public string jsonRetorno { get; set; }
        }

        /// <summary>
        /// HTTP verb selector. WebServicePlataforma issues a request for POST and GET, and
        /// TransmitirWS uses the value only to label its log line.
        /// </summary>
        public enum enumTipoWS
        {
            POST = 1,
            GET = 2,
            PATCH = 3,
            PUT = 4
        }

        /// <summary>
        /// Makes sure the driver and up to four vehicles exist on the platform before a trip is
        /// sent. It consults their status, registers each entity flagged as missing, and throws if
        /// the consultation failed or any registration failed. EnviarViagem turns that exception
        /// into a failed result, so nothing is transmitted while registrations are failing.
        /// </summary>
        private void ProcessarCadastrosMotoristaVeiculos(GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, long pSequenciaGerenciamentoRisco)
        {
            List<string> mensagensRetErros = new List<string>();
            DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos retConsulta = this.ConsultarCadastrosMotoristaVeiculos(pGerenciamentoRiscoSelect, pSequenciaGerenciamentoRisco);
            // A failed consultation aborts at once, because its flags cannot be trusted to decide
            // which registrations to attempt.
            if (retConsulta.SituacaoEnvio == DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha)
            {
                throw new Exception(retConsulta.Mensagem);
            }
            else
            {
                // The flags are checked one by one, and failures are collected instead of thrown.
                // This way every needed registration is attempted even if an earlier one failed.
                if (retConsulta.CadastrarMotorista)
                {
                    DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos retCadastroMotorista = this.CadastrarMotorista(pGerenciamentoRiscoSelect, pSequenciaGerenciamentoRisco);
                    if (retCadastroMotorista.SituacaoEnvio == DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha)
                    {
                        mensagensRetErros.Add("[CADASTRO MOTORISTA]: " + retCadastroMotorista.Mensagem);
                    }
                }
                if (retConsulta.CadastrarVeiculo)
                {
                    // The tractor plate goes in Veiculo and the trailers in Carreta1 to Carreta3.
                    // Each flag registers the matching plate.
                    DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos retCadastroVeiculoVeiculo = this.CadastrarVeiculo(pGerenciamentoRiscoSelect, pSequenciaGerenciamentoRisco, pGerenciamentoRiscoSelect.Veiculo);
                    if (retCadastroVeiculoVeiculo.SituacaoEnvio == DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha)
                    {
                        mensagensRetErros.Add("[CADASTRO VEÍCULO CAVALO]: " + retCadastroVeiculoVeiculo.Mensagem);
                    }
                }
                if (retConsulta.CadastrarCarreta1)
                {
                    DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos retCadastroVeiculoCarreta1 = this.CadastrarVeiculo(pGerenciamentoRiscoSelect, pSequenciaGerenciamentoRisco, pGerenciamentoRiscoSelect.Carreta1);
                    if (retCadastroVeiculoCarreta1.SituacaoEnvio == DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha)
                    {
                        mensagensRetErros.Add("[CADASTRO VEÍCULO CARRETA1]: " + retCadastroVeiculoCarreta1.Mensagem);
                    }
                }
                if (retConsulta.CadastrarCarreta2)
                {
                    DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos retCadastroVeiculoCarreta2 = this.CadastrarVeiculo(pGerenciamentoRiscoSelect, pSequenciaGerenciamentoRisco, pGerenciamentoRiscoSelect.Carreta2);
                    if (retCadastroVeiculoCarreta2.SituacaoEnvio == DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha)
                    {
                        mensagensRetErros.Add("[CADASTRO VEÍCULO CARRETA2]: " + retCadastroVeiculoCarreta2.Mensagem);
                    }
                }
                if (retConsulta.CadastrarCarreta3)
                {
                    DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos retCadastroVeiculoCarreta3 = this.CadastrarVeiculo(pGerenciamentoRiscoSelect, pSequenciaGerenciamentoRisco, pGerenciamentoRiscoSelect.Carreta3);
                    if (retCadastroVeiculoCarreta3.SituacaoEnvio == DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha)
                    {
                        mensagensRetErros.Add("[CADASTRO VEÍCULO CARRETA3]: " + retCadastroVeiculoCarreta3.Mensagem);
                    }
                }

                // The messages are joined with a newline before each one, starting from a null
                // string. For example, driver and trailer-1 failures give "\n[CADASTRO MOTORISTA]:
                // a\n[CADASTRO VEÍCULO CARRETA1]: b", with the leading newline included.
                if (mensagensRetErros.Count > 0)
                {
                    string mensagemRetErro = null;
                    mensagensRetErros.ForEach(x => mensagemRetErro += Environment.NewLine + x);
                    throw new Exception(mensagemRetErro);
                }
            }
        }

        /// <summary>
        /// Asks the platform for the registration status of the shipper's driver and vehicles. It
        /// works in three guarded stages: build the request, transmit it, and interpret the reply.
        /// An exception in any stage is logged with inner exception and stack trace, and the method
        /// returns a Falha result holding only the exception message, so the caller never sees a
        /// throw from here.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos ConsultarCadastrosMotoristaVeiculos(GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, long pSequenciaGerenciamentoRisco)
        {
            DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos retorno = new DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos();
            retornoWSPlataforma retornoWssPlataforma;
            SendVerificaCadastro sendPlataforma;

            try
            {
                // The builder receives the shipper CNPJ, the driver CPF and all four plates. Empty
                // trailer slots are passed exactly as stored on the trip record.
                sendPlataforma = new DrateVio.Virtual.BLL.SolriRa.Plataforma(this.plataformaGerenciadora, this.configuracao, this.configuracaoPlataforma).GerarVerificacaoCadastro(pGerenciamentoRiscoSelect.CnpjEmbarcador, pGerenciamentoRiscoSelect.MotoristaCpf, pGerenciamentoRiscoSelect.Veiculo, pGerenciamentoRiscoSelect.Carreta1, pGerenciamentoRiscoSelect.Carreta2, pGerenciamentoRiscoSelect.Carreta3);
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }

            try
            {
                // Only the Homologacao environment uses the homologation URL. Any other
                // environment value is sent to the production URL, and the same rule is repeated
                // in every transmit block below.
                if (this.configuracaoPlataforma.AmbienteEmissao == Types.Enums.Ambiente.Homologacao)
                {
                    retornoWssPlataforma = TransmitirWS(sendPlataforma, this.configuracaoPlataforma.UrlHomologacao, "consulta_status_grs", enumTipoWS.POST);
                }
                else
                {
                    retornoWssPlataforma = TransmitirWS(sendPlataforma, this.configuracaoPlataforma.UrlProducao, "consulta_status_grs", enumTipoWS.POST);
                }
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }

            try
            {
                // Verificar makes the stored records use the consultation operation codes, not the
                // registration ones, when GravaJsonConsulta saves them.
                return this.ProcessaRetornoCadastrosMotoristaVeiculos(pSequenciaGerenciamentoRisco, pGerenciamentoRiscoSelect, retornoWssPlataforma, TipoDeOperacaoRealizadaWS.Verificar);
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }
        }

        /// <summary>
        /// Turns a raw HTTP result into the consultation/registration result shared by consultation
        /// and both registration paths. Transport errors and empty bodies become Falha. A body with
        /// a data section, or with a platform status code from 0 to 4, is handed to
        /// ProcessaMensagemRetornoVerificaCadastro. Any exception while parsing is logged and
        /// returned as Falha with full details.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos ProcessaRetornoCadastrosMotoristaVeiculos(long pSequenciaGerenciamentoRisco, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, retornoWSPlataforma pRetornoWS, TipoDeOperacaoRealizadaWS pTipoDeOperacaoRealizadaWS)
        {
            DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos mensagemRet = new DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos();
            try
            {
                // A null HTTP result falls straight through and returns a fresh result with no
                // message or flags set.
                if (pRetornoWS != null)
                {
                    if (pRetornoWS.erro)
                    {
                        mensagemRet.Mensagem = "Erro: " + pRetornoWS.mensagem;
                        mensagemRet.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    }
                    else
                    {
                        // "\"\"" is a body containing only an empty JSON string literal, so it is
                        // treated the same as no body at all.
                        if (string.IsNullOrEmpty(pRetornoWS.jsonRetorno) || pRetornoWS.jsonRetorno == "\"\"")
                        {
                            mensagemRet.Mensagem = "Erro não tratado da plataforma. Retorno Vazio";
                            mensagemRet.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        }
                        else
                        {
                            JavaScriptSerializer j = new JavaScriptSerializer();
                            var retornoWS = j.Deserialize<RetCadastroMotoristaVeiculos>(pRetornoWS.jsonRetorno);
                            // A data section means per-entity results are present, whatever status
                            // code accompanies them.
                            if (retornoWS.data != null)
                            {
                                return this.ProcessaMensagemRetornoVerificaCadastro(pSequenciaGerenciamentoRisco, pGerenciamentoRiscoSelect, pRetornoWS.jsonEnvio, pRetornoWS.jsonRetorno, retornoWS, pTipoDeOperacaoRealizadaWS);
                            }
                            else
                            {
                                if (retornoWS.retorno_plataforma != null)
                                {
                                    // With no data section, codes 0 to 4 still go to the detail
                                    // parser, which reaches its no-data branch and records a
                                    // message built from the code, description, analysis number
                                    // and identifier.
                                    if (retornoWS.retorno_plataforma.cod_situacao == 0 || retornoWS.retorno_plataforma.cod_situacao == 1 || retornoWS.retorno_plataforma.cod_situacao == 2 || retornoWS.retorno_plataforma.cod_situacao == 3 || retornoWS.retorno_plataforma.cod_situacao == 4)
                                    {
                                        return this.ProcessaMensagemRetornoVerificaCadastro(pSequenciaGerenciamentoRisco, pGerenciamentoRiscoSelect, pRetornoWS.jsonEnvio, pRetornoWS.jsonRetorno, retornoWS, pTipoDeOperacaoRealizadaWS);
                                    }
                                    else
                                    {
                                        // Other codes get a message with the code, its description
                                        // and the identifier, and the result is marked Falha.
                                        // Nothing is recorded to the database or to files on this
                                        // path.
                                        mensagemRet.Mensagem = string.Format("Sucesso. Situação: {0} - {1}. Identificador: {2}", retornoWS.retorno_plataforma.cod_situacao, retornoWS.retorno_plataforma.desc_situacao, retornoWS.identificador);
                                        mensagemRet.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                                    }
                                }
                            }
                        }
                    }
                }

                return mensagemRet;
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                // Unlike the other catch blocks, this one puts the full message, inner exception
                // and stack trace into Mensagem, and logs that same text.
                mensagemRet.Mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);
                mensagemRet.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                LogProvider.LogAtual.AddMensagem(mensagemRet.Mensagem, TipoMensagemLog.Erro);
            }

            return mensagemRet;
        }

        /// <summary>
        /// Reads the data section of a status or registration reply and sets the
        /// CadastrarMotorista, CadastrarVeiculo and CadastrarCarreta1–3 flags. It first tries a
        /// list of provider objects, each holding one of three provider-specific lists of
        /// responses. If that shape cannot be read, it falls back to a jagged array of
        /// driver/vehicle pairs. When data is missing, it builds an error message from the platform
        /// status block instead. Each path that sees an error records the exchange through
        /// GravaJsonConsulta.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos ProcessaMensagemRetornoVerificaCadastro(long pSequenciaGerenciamentoRisco, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, string pJsonEnvio, string pJsonRetorno, RetCadastroMotoristaVeiculos retornoWS, TipoDeOperacaoRealizadaWS pTipoDeOperacaoRealizadaWS)
        {
            DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos mensagemRet = new DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos();
            // Position of the next vehicle response: 0 is the tractor and 1 to 3 are the trailers.
            // It is carried across every response item in every list, so vehicle responses must
            // arrive in plate order.
            int ordermVeiculo = 0;

            if (retornoWS.data != null)
            {
                List<Data> data = null;
                try
                {
                    // The untyped data is reserialized with Json.NET and read back as a typed
                    // list. If it does not match that shape, the exception is swallowed and data
                    // stays null, which selects the jagged-array branch below.
                    data = new JavaScriptSerializer().Deserialize<List<Data>>(JsonConvert.SerializeObject(retornoWS.data));
                }
                catch
                {
                }

                if (data != null)
                {
                    foreach (Data itemDataArray in data)
                    {
                        // An item is handled by the first of its three provider lists that is
                        // non-null, checked in this order. An item with none of them is treated as
                        // an error entry.
                        if (itemDataArray.brasilrisk != null)
                        {
                            foreach (RetGerenciadora itemRetDataArray in itemDataArray.brasilrisk)
                            {
                                if (!string.IsNullOrEmpty(mensagemRet.Mensagem))
                                {
                                    mensagemRet.Mensagem += Environment.NewLine;
                                }

                                var retorno = this.ProcessaObjetoGerenciadoraRetornoWS(itemRetDataArray, pSequenciaGerenciamentoRisco, pGerenciamentoRiscoSelect, pJsonEnvio, pJsonRetorno, retornoWS.identificador, pTipoDeOperacaoRealizadaWS, ordermVeiculo);
                                // The counter returned by the helper feeds the next call. For
                                // example, after one vehicle response it is 1, so the next vehicle
                                // response is matched to Carreta1.
                                ordermVeiculo = retorno.ordermVeiculo;
                                mensagemRet.Mensagem = retorno.Mensagem;
                                mensagemRet.SituacaoEnvio = SituacaoEnvio.Sucesso;
                                // Flags accumulate across items: once an item sets one to true,
                                // later items cannot reset it. For example, if the tractor is
                                // unregistered in the first item and registered in the second,
                                // CadastrarVeiculo stays true.
                                if (!mensagemRet.CadastrarMotorista)
                                {
                                    mensagemRet.CadastrarMotorista = retorno.CadastrarMotorista;
                                }
                                if (!mensagemRet.CadastrarVeiculo)
                                {
                                    mensagemRet.CadastrarVeiculo = retorno.CadastrarVeiculo;
                                }
                                if (!mensagemRet.CadastrarCarreta1)
                                {
                                    mensagemRet.CadastrarCarreta1 = retorno.CadastrarCarreta1;
                                }
                                if (!mensagemRet.CadastrarCarreta2)
                                {
                                    mensagemRet.CadastrarCarreta2 = retorno.CadastrarCarreta2;
                                }
                                if (!mensagemRet.CadastrarCarreta3)
                                {
                                    mensagemRet.CadastrarCarreta3 = retorno.CadastrarCarreta3;
                                }
                            }
                        }
                        else if (itemDataArray.buonny != null)
                        {
                            // Same per-response handling and flag accumulation as the first
                            // provider list.
                            foreach (RetGerenciadora itemRetDataArray in itemDataArray.buonny)
                            {
                                if (!string.IsNullOrEmpty(mensagemRet.Mensagem))
                                {
                                    mensagemRet.Mensagem += Environment.NewLine;
                                }
                                var retorno = this.ProcessaObjetoGerenciadoraRetornoWS(itemRetDataArray, pSequenciaGerenciamentoRisco, pGerenciamentoRiscoSelect, pJsonEnvio, pJsonRetorno, retornoWS.identificador, pTipoDeOperacaoRealizadaWS, ordermVeiculo);
                                ordermVeiculo = retorno.ordermVeiculo;
                                mensagemRet.Mensagem = retorno.Mensagem;
                                mensagemRet.SituacaoEnvio = SituacaoEnvio.Sucesso;
                                if (!mensagemRet.CadastrarMotorista)
                                {
                                    mensagemRet.CadastrarMotorista = retorno.CadastrarMotorista;
                                }
                                if (!mensagemRet.CadastrarVeiculo)
                                {
                                    mensagemRet.CadastrarVeiculo = retorno.CadastrarVeiculo;
                                }
                                if (!mensagemRet.CadastrarCarreta1)
                                {
                                    mensagemRet.CadastrarCarreta1 = retorno.CadastrarCarreta1;
                                }
                                if (!mensagemRet.CadastrarCarreta2)
                                {
                                    mensagemRet.CadastrarCarreta2 = retorno.CadastrarCarreta2;
                                }
                                if (!mensagemRet.CadastrarCarreta3)
                                {
                                    mensagemRet.CadastrarCarreta3 = retorno.CadastrarCarreta3;
                                }
                            }
                        }
                        else if (itemDataArray.trafegus != null)
                        {
                            // Same per-response handling and flag accumulation as the first
                            // provider list.
                            foreach (RetGerenciadora itemRetDataArray in itemDataArray.trafegus)
                            {
                                if (!string.IsNullOrEmpty(mensagemRet.Mensagem))
                                {
                                    mensagemRet.Mensagem += Environment.NewLine;
                                }
                                var retorno = this.ProcessaObjetoGerenciadoraRetornoWS(itemRetDataArray, pSequenciaGerenciamentoRisco, pGerenciamentoRiscoSelect, pJsonEnvio, pJsonRetorno, retornoWS.identificador, pTipoDeOperacaoRealizadaWS, ordermVeiculo);
                                ordermVeiculo = retorno.ordermVeiculo;
                                mensagemRet.Mensagem = retorno.Mensagem;
                                mensagemRet.SituacaoEnvio = SituacaoEnvio.Sucesso;
                                if (!mensagemRet.CadastrarMotorista)
                                {
                                    mensagemRet.CadastrarMotorista = retorno.CadastrarMotorista;
                                }
                                if (!mensagemRet.CadastrarVeiculo)
                                {
                                    mensagemRet.CadastrarVeiculo = retorno.CadastrarVeiculo;
                                }
                                if (!mensagemRet.CadastrarCarreta1)
                                {
                                    mensagemRet.CadastrarCarreta1 = retorno.CadastrarCarreta1;
                                }
                                if (!mensagemRet.CadastrarCarreta2)
                                {
                                    mensagemRet.CadastrarCarreta2 = retorno.CadastrarCarreta2;
                                }
                                if (!mensagemRet.CadastrarCarreta3)
                                {
                                    mensagemRet.CadastrarCarreta3 = retorno.CadastrarCarreta3;
                                }
                            }
                        }
                        else
                        {
                            // A plain Erro string takes precedence over the structured error
                            // fields.
                            if (!string.IsNullOrEmpty(itemDataArray.Erro))
                            {
                                mensagemRet.Mensagem += string.IsNullOrEmpty(itemDataArray.Erro) ? "" : "Erro: " + itemDataArray.Erro + ". ";
                                mensagemRet.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                            }
                            else
                            {
                                mensagemRet.Mensagem += string.IsNullOrEmpty(itemDataArray.error.ToString()) ? "" : "Status Erro: " + itemDataArray.error.ToString() + ". ";
                                mensagemRet.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;

                                // The detail block adds its id, message and reason, each only when
                                // it is non-empty, in the form "ID: x. Mensagem: y. Reason: z. ".
                                if (itemDataArray.errormsg != null)
                                {
                                    mensagemRet.Mensagem += string.IsNullOrEmpty(itemDataArray.errormsg.id) ? "" : "ID: " + itemDataArray.errormsg.id + ". ";
                                    mensagemRet.Mensagem += string.IsNullOrEmpty(itemDataArray.errormsg.msg) ? "" : "Mensagem: " + itemDataArray.errormsg.msg + ". ";
                                    mensagemRet.Mensagem += string.IsNullOrEmpty(itemDataArray.errormsg.reason) ? "" : "Reason: " + itemDataArray.errormsg.reason + ". ";
                                }
                            }

                            // The exchange is recorded under the driver-consultation operation
                            // with the driver CPF as complement, whichever operation produced it.
                            // Error text from several items builds up in the same message.
                            mensagemRet.Mensagem += string.IsNullOrEmpty(retornoWS.identificador) ? "" : "Identificador: " + retornoWS.identificador + " ";
                            mensagemRet.SituacaoEnvio = SituacaoEnvio.Falha;
                            this.GravaJsonConsulta(pGerenciamentoRiscoSelect.GrupoDocumentoOrigem, pGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, pGerenciamentoRiscoSelect.IdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pJsonEnvio, pJsonRetorno, mensagemRet.Mensagem, pGerenciamentoRiscoSelect.MotoristaCpf, pGerenciamentoRiscoSelect.UsuarioCodigoInclusao, Enums.Operacao.ConsultarMotorista);
                        }
                    }
                }
                else
                {
                    // Fallback shape: a jagged array of entries that each may carry a driver and a
                    // vehicle.
                    Datum[][] datas = null;
                    try
                    {
                        // Success is set before the parse is attempted. If the parse throws, the
                        // empty catch leaves Sucesso with no flags set, and the caller then
                        // registers nothing.
                        mensagemRet.Mensagem = "Sucesso";
                        mensagemRet.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        datas = new JavaScriptSerializer().Deserialize<Datum[][]>(JsonConvert.SerializeObject(retornoWS.data));
                        for (int i = 0; i < datas.Length; i++)
                        {
                            for (int j = 0; j < datas[i].Length; j++)
                            {
                                // A missing driver or vehicle object in any entry marks that
                                // entity for registration. Trailers are not examined in this
                                // shape.
                                if (datas[i][j].motorista == null)
                                {
                                    mensagemRet.CadastrarMotorista = true;
                                }
                                if (datas[i][j].veiculo == null)
                                {
                                    mensagemRet.CadastrarVeiculo = true;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // Reached when data is null, which happens for status codes 0 to 4. Each part
                // appears only when it is non-empty, for example "Código erro: 2. Mensagem erro:
                // desc Identificador: 55 ". The result is Falha and is recorded as a driver
                // consultation.
                mensagemRet.Mensagem = string.IsNullOrEmpty(retornoWS.retorno_plataforma.cod_situacao.ToString()) ? "" : "Código erro: " + retornoWS.retorno_plataforma.cod_situacao.ToString() + ". ";
                mensagemRet.Mensagem += string.IsNullOrEmpty(retornoWS.retorno_plataforma.desc_situacao) ? "" : "Mensagem erro: " + retornoWS.retorno_plataforma.desc_situacao + " ";
                mensagemRet.Mensagem += string.IsNullOrEmpty(retornoWS.retorno_plataforma.num_analise) ? "" : "Num. Análise: " + retornoWS.retorno_plataforma.num_analise + " ";
                mensagemRet.Mensagem += string.IsNullOrEmpty(retornoWS.identificador) ? "" : "Identificador: " + retornoWS.identificador + " ";
                mensagemRet.SituacaoEnvio = SituacaoEnvio.Falha;
                this.GravaJsonConsulta(pGerenciamentoRiscoSelect.GrupoDocumentoOrigem, pGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, pGerenciamentoRiscoSelect.IdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pJsonEnvio, pJsonRetorno, mensagemRet.Mensagem, pGerenciamentoRiscoSelect.MotoristaCpf, pGerenciamentoRiscoSelect.UsuarioCodigoInclusao, Enums.Operacao.ConsultarMotorista);
            }
            return mensagemRet;
        }

        /// <summary>
        /// Handles one driver or vehicle response. It sets the matching registration flag when the
        /// platform reports Status false, builds a readable message, and records the exchange. The
        /// vehicle counter is passed in and returned, incremented only for vehicle responses. A
        /// response that is neither a driver nor a vehicle returns the counter unchanged and an
        /// empty message.
        /// </summary>
        private RetProcessoObjetoGerenciadora ProcessaObjetoGerenciadoraRetornoWS(RetGerenciadora pRetGerencidaora, long pSequenciaGerenciamentoRisco, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, string pJsonEnvio, string pJsonRetorno, string pIdentificador, TipoDeOperacaoRealizadaWS pTipoDeOperacaoRealizadaWS, int pOrdermVeiculo)
        {
            RetProcessoObjetoGerenciadora retorno = new RetProcessoObjetoGerenciadora();
            // The counter starts at the caller's value, so a driver response leaves it unchanged.
            retorno.ordermVeiculo = pOrdermVeiculo;
            if (pRetGerencidaora.ConsultarMotoristaResponse != null)
            {
                // Status false means the driver is not registered and must be registered before
                // the trip is sent.
                if (pRetGerencidaora.ConsultarMotoristaResponse.ConsultarMotoristaResult.Status == false)
                {
                    retorno.CadastrarMotorista = true;
                }
                // The Status boolean is printed as "True" or "False", giving for example
                // "Cadastrado: False. Mensagem: texto Código retorno: 01. Identificador: 9 ".
                retorno.Mensagem = retorno.Mensagem + (string.IsNullOrEmpty(pRetGerencidaora.ConsultarMotoristaResponse.ConsultarMotoristaResult.Status.ToString()) ? "" : "Cadastrado: " + pRetGerencidaora.ConsultarMotoristaResponse.ConsultarMotoristaResult.Status.ToString() + ". ");
                retorno.Mensagem += string.IsNullOrEmpty(pRetGerencidaora.ConsultarMotoristaResponse.ConsultarMotoristaResult.Mensagem) ? "" : "Mensagem: " + pRetGerencidaora.ConsultarMotoristaResponse.ConsultarMotoristaResult.Mensagem + " ";
                retorno.Mensagem += string.IsNullOrEmpty(pRetGerencidaora.ConsultarMotoristaResponse.ConsultarMotoristaResult.CodigoRetorno) ? "" : "Código retorno: " + pRetGerencidaora.ConsultarMotoristaResponse.ConsultarMotoristaResult.CodigoRetorno + ". ";
                retorno.Mensagem += string.IsNullOrEmpty(pIdentificador) ? "" : "Identificador: " + pIdentificador + " ";

                // The record is tagged as a driver consultation or a driver registration according
                // to which call produced the reply. The driver CPF is the complement.
                this.GravaJsonConsulta(pGerenciamentoRiscoSelect.GrupoDocumentoOrigem, pGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, pGerenciamentoRiscoSelect.IdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pJsonEnvio, pJsonRetorno, retorno.Mensagem, pGerenciamentoRiscoSelect.MotoristaCpf, pGerenciamentoRiscoSelect.UsuarioCodigoInclusao, (pTipoDeOperacaoRealizadaWS == TipoDeOperacaoRealizadaWS.Verificar ? Enums.Operacao.ConsultarMotorista : Enums.Operacao.CadastrarMotorista));
            }
            else if (pRetGerencidaora.ConsultarVeiculoV2Response != null)
            {
                if (pRetGerencidaora.ConsultarVeiculoV2Response.ConsultarVeiculoV2Result.Status == false)
                {
                    // The counter selects which flag to set: 0 sets CadastrarVeiculo and 1, 2 and
                    // 3 set the matching trailer. A counter above 3 sets nothing.
                    if (pOrdermVeiculo == 0)
                    {
                        retorno.CadastrarVeiculo = true;
                    }
                    if (pOrdermVeiculo == 1)
                    {
                        retorno.CadastrarCarreta1 = true;
                    }
                    if (pOrdermVeiculo == 2)
                    {
                        retorno.CadastrarCarreta2 = true;
                    }
                    if (pOrdermVeiculo == 3)
                    {
                        retorno.CadastrarCarreta3 = true;
                    }
                }

                // The plate matching the counter becomes the record complement. Any counter beyond
                // 3 falls back to the tractor plate.
                string pPlaca = pOrdermVeiculo == 0 ? pGerenciamentoRiscoSelect.Veiculo :
                                  pOrdermVeiculo == 1 ? pGerenciamentoRiscoSelect.Carreta1 :
                                  pOrdermVeiculo == 2 ? pGerenciamentoRiscoSelect.Carreta2 :
                                  pOrdermVeiculo == 3 ? pGerenciamentoRiscoSelect.Carreta3 :
                                  pGerenciamentoRiscoSelect.Veiculo;

                // The increment moves the next vehicle response to the following slot. For
                // example, tractor and trailer-1 responses leave the counter at 2.
                retorno.ordermVeiculo = retorno.ordermVeiculo + 1;
                retorno.Mensagem = retorno.Mensagem + (string.IsNullOrEmpty(pRetGerencidaora.ConsultarVeiculoV2Response.ConsultarVeiculoV2Result.Status.ToString()) ? "" : "Cadastrado: " + pRetGerencidaora.ConsultarVeiculoV2Response.ConsultarVeiculoV2Result.Status.ToString() + ". ");
                retorno.Mensagem += string.IsNullOrEmpty(pRetGerencidaora.ConsultarVeiculoV2Response.ConsultarVeiculoV2Result.Mensagem) ? "" : "Mensagem: " + pRetGerencidaora.ConsultarVeiculoV2Response.ConsultarVeiculoV2Result.Mensagem + " ";
                retorno.Mensagem += string.IsNullOrEmpty(pRetGerencidaora.ConsultarVeiculoV2Response.ConsultarVeiculoV2Result.CodigoRetorno) ? "" : "Código retorno: " + pRetGerencidaora.ConsultarVeiculoV2Response.ConsultarVeiculoV2Result.CodigoRetorno + ". ";
                retorno.Mensagem += string.IsNullOrEmpty(pIdentificador) ? "" : "Identificador: " + pIdentificador + " ";

                this.GravaJsonConsulta(pGerenciamentoRiscoSelect.GrupoDocumentoOrigem, pGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, pGerenciamentoRiscoSelect.IdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pJsonEnvio, pJsonRetorno, retorno.Mensagem, pPlaca, pGerenciamentoRiscoSelect.UsuarioCodigoInclusao, (pTipoDeOperacaoRealizadaWS == TipoDeOperacaoRealizadaWS.Verificar ? Enums.Operacao.ConsultarVeiculo : Enums.Operacao.CadastrarVeiculo));
            }
            return retorno;
        }

        /// <summary>
        /// Saves one consultation or registration exchange. The operation maps to a service name
        /// used for the file folder. When the exchange belongs to a trip sequence, it is upserted
        /// into the per-trip table; otherwise it is inserted into the standalone table, keyed by
        /// group, company and risk-manager id. In both cases it is also written to a file.
        /// </summary>
        private void GravaJsonConsulta(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pJsonEnvio, string pJsonRetorno, string cMensagemRetornoDetalhada, string pComplemento, int pCodigoUsuario, Enums.Operacao pTipoOperacao)
        {
            string pNomeServico = "";
            // Any operation other than the three listed, including Cancelar and IncluirSM, maps to
            // "CadastrarVeiculo".
            switch (pTipoOperacao)
            {
                case Enums.Operacao.CadastrarMotorista:
                    pNomeServico = "CadastrarMotorista";
                    break;
                case Enums.Operacao.ConsultarMotorista:
                    pNomeServico = "ConsultarStatusMotorista";
                    break;
                case Enums.Operacao.ConsultarVeiculo:
                    pNomeServico = "ConsultarStatusVeiculo";
                    break;
                default:
                    pNomeServico = "CadastrarVeiculo";
                    break;
            }

            string pComplementoNome = "";
            if (pSequenciaGerenciamentoRisco != 0)
            {
                // With sequence 4521 and plate ABC1D23, the file name becomes "4521_ABC1D23". A
                // second consultation for the same pair reuses that name.
                pComplementoNome = pSequenciaGerenciamentoRisco.ToString() + "_" + pComplemento;
                SaveJsonBD(pSequenciaGerenciamentoRisco, pTipoOperacao, pComplemento, pJsonEnvio, pJsonRetorno, cMensagemRetornoDetalhada);
            }
            else
            {
                // Without a sequence, the name is made unique by time of day, for example
                // "1_2_12_ABC1D23_143005" at 14:30:05. This avoids overwriting files within the
                // same folder, except for calls made in the same second.
                pComplementoNome = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + System.DateTime.Now.ToString("HHmmss");
                SaveJsonBDRetWs(pGrupo, pEmpresa, pIdGerenciadoraRisco, pTipoOperacao, pComplemento, pJsonEnvio, pJsonRetorno, cMensagemRetornoDetalhada, pCodigoUsuario);
            }
            LogProvider.LogAtual.AddMensagem("Gravou json", TipoMensagemLog.Informacao);
            // The file is written after the database step. An exception there propagates to the
            // caller and no file is written.
            SaveJson(pNomeServico, pComplementoNome, pJsonEnvio, pJsonRetorno);
        }

        /// <summary>
        /// Registers one vehicle plate on the platform. It follows the same build, transmit and
        /// interpret stages as the consultation, each converting exceptions into a logged Falha
        /// result. The reply is parsed as a registration, so any records saved use the registration
        /// operation codes.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos CadastrarVeiculo(GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, long pSequenciaGerenciamentoRisco, string pVeiculo)
        {
            DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos retorno = new DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos();
            SendSolicitaCadastro sendPlataforma;
            retornoWSPlataforma retornoWssPlataforma;

            try
            {
                // Only the given plate is sent, together with the document's group, company,
                // risk-manager id and the shipper CNPJ.
                sendPlataforma = new DrateVio.Virtual.BLL.SolriRa.Plataforma(this.plataformaGerenciadora, this.configuracao, this.configuracaoPlataforma).GerarSolicitacaoCadastroVeiculo(pGerenciamentoRiscoSelect.GrupoDocumentoOrigem, pGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, pGerenciamentoRiscoSelect.IdGerenciadoraRisco, pGerenciamentoRiscoSelect.CnpjEmbarcador, pVeiculo);
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }

            try
            {
                if (this.configuracaoPlataforma.AmbienteEmissao == Types.Enums.Ambiente.Homologacao)
                {
                    // Vehicle and driver registrations use the same endpoint and differ only in
                    // the request the builder produces.
                    retornoWssPlataforma = TransmitirWS(sendPlataforma, this.configuracaoPlataforma.UrlHomologacao, "solicitacao_cadastro-grs", enumTipoWS.POST);
                }
                else
                {
                    retornoWssPlataforma = TransmitirWS(sendPlataforma, this.configuracaoPlataforma.UrlProducao, "solicitacao_cadastro-grs", enumTipoWS.POST);
                }
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }

            try
            {
                // Cadastrar makes GravaJsonConsulta tag the saved record as a registration, not a
                // consultation.
                return this.ProcessaRetornoCadastrosMotoristaVeiculos(pSequenciaGerenciamentoRisco, pGerenciamentoRiscoSelect, retornoWssPlataforma, TipoDeOperacaoRealizadaWS.Cadastrar);
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }
        }

        /// <summary>
        /// Cancels monitoring of a trip already sent. It loads the trip and configurations,
        /// refreshes the token, builds and posts the cancellation, stores the exchange, and then
        /// interprets the reply. Each stage converts exceptions into a logged Falha result. The
        /// default sequence 0 is passed unchanged to the database lookup.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio CancelarViagem(long pSequenciaGR = 0, string pJustificativa = "")
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio();

            DrateVio.Virtual.Types.SolriRa.GerenciamentoRiscoSelectRetorno gerenciamentoRiscoSelect = null;
            DrateVio.Virtual.Types.SolriRa.Plataforma.SendCancelamento sendPlataforma = null;
            retornoWSPlataforma retornoWssPlataforma = null;

            try
            {
                // The trip record supplies both the cancellation data and the environment used to
                // pick the platform configuration.
                gerenciamentoRiscoSelect = (new BLL.GerenciamentoRisco(conexao)).SelectGerenciamentoRisco(pSequenciaGR);
                configuracao = DrateVio.Virtual.BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, pSequenciaGR);
                // The platform configuration depends on the trip's integration environment, so it
                // must be loaded after the trip record and before ValidarToken, which reads it.
                configuracaoPlataforma = (new DrateVio.Virtual.BLL.SolriRa.Plataforma(conexao)).ObterConfiguracao(gerenciamentoRiscoSelect.AmbienteIntegracaoGerenciadoraRisco);
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }

            try
            {
                this.configuracaoPlataforma = this.ValidarToken();  //Processo que atualiza o token caso estaje vencido
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }

            try
            {
                // The builder gets the refreshed configuration, so the new token is available when
                // the request is assembled.
                sendPlataforma = new DrateVio.Virtual.BLL.SolriRa.Plataforma(this.plataformaGerenciadora, this.configuracao, this.configuracaoPlataforma).GerarCancelamentoSM(gerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }

            try
            {
                if (this.configuracaoPlataforma.AmbienteEmissao == Types.Enums.Ambiente.Homologacao)
                {
                    // Cancellation uses its own endpoint, chosen by the same
                    // homologation-or-production rule.
                    retornoWssPlataforma = TransmitirWS(sendPlataforma, this.configuracaoPlataforma.UrlHomologacao, "smCancelamento", enumTipoWS.POST);
                }
                else
                {
                    retornoWssPlataforma = TransmitirWS(sendPlataforma, this.configuracaoPlataforma.UrlProducao, "smCancelamento", enumTipoWS.POST);
                }
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }

            // The exchange is stored before interpretation, so it is kept even if parsing the
            // reply fails afterwards. Its own errors are logged internally and do not stop the
            // cancellation.
            this.GravarJsonCancelarSM(pSequenciaGR, retornoWssPlataforma);
            try
            {
                // The justification is stored on the trip record only if the platform accepts the
                // cancellation.
                return this.ProcessarRetornoCancelarViagem(retornoWssPlataforma, gerenciamentoRiscoSelect, pJustificativa);
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }
        }

        /// <summary>
        /// Decides the cancellation outcome and writes it to the trip record. A transport error
        /// returns Falha without touching the record. An empty body or any error indicator in the
        /// body records the trip as Rejeitado. Otherwise the trip is recorded as Cancelado, with
        /// the justification as its message.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoCancelarViagem(
            retornoWSPlataforma pRetornoWSPlataforma,
            DrateVio.Virtual.Types.SolriRa.GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect,
            string pJustificativa)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio mensagemRet = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio();

            // Transport or HTTP-status failures are reported to the caller only. The trip status
            // is left as it was.
            if (pRetornoWSPlataforma.erro)
            {
                mensagemRet.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                mensagemRet.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWSPlataforma.mensagem;
            }
            else
            {
                if (string.IsNullOrEmpty(pRetornoWSPlataforma.jsonRetorno) || pRetornoWSPlataforma.jsonRetorno == "\"\"")
                {
                    mensagemRet.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    mensagemRet.Mensagem = "Rejeitado pela gerenciadora de risco: " + "Erro não tratado da plataforma. Retorno Vazio" + Environment.NewLine;
                    Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0, Types.SolriRa.Enums.SituacaoEnvioGR.Rejeitado, "Erro não tratado da plataforma. Retorno Vazio", "", "");
                }
                else
                {
                    JavaScriptSerializer js = new JavaScriptSerializer();
                    DrateVio.Virtual.Types.SolriRa.Plataforma.RetCancelamento retornoWS = js.Deserialize<DrateVio.Virtual.Types.SolriRa.Plataforma.RetCancelamento>(pRetornoWSPlataforma.jsonRetorno);
                    // A rejection is indicated by any one of four fields: an Erro text, an error
                    // value, an erros list or a retorno list of notices. The success path is taken
                    // only when all four are absent.
                    if (!string.IsNullOrEmpty(retornoWS.body.Erro) || retornoWS.body.error != null || retornoWS.body.erros != null || retornoWS.body.retorno != null)
                    {
                        string cMensagemRejeicao = ProcessaMensagemRetornoCancelamentoSM(retornoWS);
                        mensagemRet.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        mensagemRet.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao + Environment.NewLine;
                        Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0, Types.SolriRa.Enums.SituacaoEnvioGR.Rejeitado, cMensagemRejeicao, "", "");
                    }
                    else
                    {
                        mensagemRet.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                        mensagemRet.Mensagem = "Viagem cancelada!";
                        // The protocol argument is empty and the justification is stored as the
                        // status message.
                        Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0, Types.SolriRa.Enums.SituacaoEnvioGR.Cancelado, pJustificativa, "", "");
                    }
                }
            }
            return mensagemRet;
        }

        /// <summary>
        /// Stores the cancellation exchange under operation Cancelar with complement
        /// "CancelarMonitoramento", after deriving a detail message with the same rejection test
        /// used when processing. The file is named by the trip sequence. Any exception is only
        /// logged, so storing never blocks the cancellation result.
        /// </summary>
        private void GravarJsonCancelarSM(long pSequenciaGerenciamentoRisco, retornoWSPlataforma retornoWSPlataforma)
        {
            try
            {
                string cMensagemRejeicao = null;
                if (string.IsNullOrEmpty(retornoWSPlataforma.jsonRetorno) || retornoWSPlataforma.jsonRetorno == "\"\"")
                {
                    cMensagemRejeicao = "Erro não tratado da plataforma. Retorno Vazio";
                }
                else
                {
                    JavaScriptSerializer js = new JavaScriptSerializer();
                    DrateVio.Virtual.Types.SolriRa.Plataforma.RetCancelamento retornoWS = js.Deserialize<DrateVio.Virtual.Types.SolriRa.Plataforma.RetCancelamento>(retornoWSPlataforma.jsonRetorno);
                    if (!string.IsNullOrEmpty(retornoWS.body.Erro) || retornoWS.body.error != null || retornoWS.body.erros != null || retornoWS.body.retorno != null)
                    {
                        cMensagemRejeicao = ProcessaMensagemRetornoCancelamentoSM(retornoWS);
                    }
                    else
                    {
                        // On success the detail message embeds the body's sucesso value, for
                        // example "Sucesso. ok.".
                        cMensagemRejeicao = string.Format("Sucesso. {0}.", retornoWS.body.sucesso);
                    }
                }

                this.SaveJsonBD(pSequenciaGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.Cancelar, "CancelarMonitoramento", retornoWSPlataforma.jsonEnvio, retornoWSPlataforma.jsonRetorno, cMensagemRejeicao);
                LogProvider.LogAtual.AddMensagem("Gravou json", TipoMensagemLog.Informacao);
                this.SaveJson("CancelarMonitoramento", pSequenciaGerenciamentoRisco.ToString(), retornoWSPlataforma.jsonEnvio, retornoWSPlataforma.jsonRetorno);
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Builds a readable rejection text from a cancellation body. The first matching case wins,
        /// in this order: the Erro text, the erros list, an integer error code with its detail
        /// block, the notice list, and finally an error list. The identificador is appended in the
        /// text, list and notice cases.
        /// </summary>
        private static string ProcessaMensagemRetornoCancelamentoSM(DrateVio.Virtual.Types.SolriRa.Plataforma.RetCancelamento retornoWS)
        {
            string cMensagemRejeicao = "";
            if (!string.IsNullOrEmpty(retornoWS.body.Erro))
            {
                cMensagemRejeicao = "Erro: " + retornoWS.body.Erro + ". Identificador: " + retornoWS.body.identificador;
            }
            else if (retornoWS.body.erros != null)
            {
                // Each error is prefixed with a newline. With erros ["A","B"] and identificador 77
                // the text is "\nErro: A. Identificador: 77\nErro: B. Identificador: 77".
                retornoWS.body.erros.ForEach(x => cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + "Erro: " + x + ". Identificador: " + retornoWS.body.identificador);
            }
            else if (retornoWS.body.error is int)
            {
                // An integer error comes with a detail block whose message and reason are appended
                // when non-empty, for example "ID erro: 5. Mensagem erro: m Complemento: r".
                cMensagemRejeicao = string.IsNullOrEmpty(retornoWS.body.error.ToString()) ? "" : "ID erro: " + retornoWS.body.error.ToString() + ". ";
                cMensagemRejeicao += string.IsNullOrEmpty(retornoWS.body.errormsg.msg) ? "" : "Mensagem erro: " + retornoWS.body.errormsg.msg + " ";
                cMensagemRejeicao += string.IsNullOrEmpty(retornoWS.body.errormsg.reason) ? "" : "Complemento: " + retornoWS.body.errormsg.reason;
            }
            else
            {
                // Notices are joined by newlines. With "X" and "Y" and identificador 77 the text
                // is "Aviso: X\nY. Identificador: 77".
                if (retornoWS.body.retorno != null)
                {
                    foreach (Retorno avisoItem in retornoWS.body.retorno)
                    {
                        cMensagemRejeicao += string.IsNullOrEmpty(cMensagemRejeicao) ? avisoItem.Aviso : Environment.NewLine + avisoItem.Aviso;
                    }
                    cMensagemRejeicao = "Aviso: " + cMensagemRejeicao + ". Identificador: " + retornoWS.body.identificador;
                }
                else
                {
                    if (retornoWS.body.error != null)
                    {
                        // A non-integer error value is read as a list of structured errors. Each
                        // one contributes its status code, value, field and message, and entries
                        // after the first are placed on new lines.
                        List<DrateVio.Virtual.Types.SolriRa.Plataforma.Error> erros = (List<DrateVio.Virtual.Types.SolriRa.Plataforma.Error>)retornoWS.body.error;
                        foreach (DrateVio.Virtual.Types.SolriRa.Plataforma.Error erroItem in erros)
                        {
                            if (string.IsNullOrEmpty(cMensagemRejeicao))
                            {
                                cMensagemRejeicao = string.IsNullOrEmpty(erroItem.cod_status) ? "" : "Código erro: " + erroItem.cod_status + ". ";
                                cMensagemRejeicao += string.IsNullOrEmpty(erroItem.valor) ? "" : "Valor: " + erroItem.valor + ". ";
                                cMensagemRejeicao += string.IsNullOrEmpty(erroItem.campo) ? "" : "Campo: " + erroItem.campo + ". ";
                                cMensagemRejeicao += string.IsNullOrEmpty(erroItem.mensagem) ? "" : "Erro: " + erroItem.mensagem + ".";
                            }
                            else
                            {
                                string cMensagemErro = string.IsNullOrEmpty(erroItem.cod_status) ? "" : "Código erro: " + erroItem.cod_status + ". ";
                                cMensagemErro += string.IsNullOrEmpty(erroItem.valor) ? "" : "Valor: " + erroItem.valor + ". ";
                                cMensagemErro += string.IsNullOrEmpty(erroItem.campo) ? "" : "Campo: " + erroItem.campo + ". ";
                                cMensagemErro += string.IsNullOrEmpty(erroItem.mensagem) ? "" : "Erro: " + erroItem.mensagem + ".";
                                cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + cMensagemErro;
                            }
                        }
                    }
                }
            }

            return cMensagemRejeicao;
        }

        /// <summary>
        /// Performs one HTTP call and never throws. It builds the URL from base and method,
        /// serializes the body for POST, sends the request with a five-minute timeout, and fills a
        /// retornoWSPlataforma. A non-success status or any exception sets erro and a message; only
        /// a success status reads the body.
        /// </summary>
        public async Task<retornoWSPlataforma> WebServicePlataforma(enumTipoWS pTipoWS, object pJsonEnvio, string pMetodo, string pUrlWebService)
        {
            retornoWSPlataforma retornoWS = new retornoWSPlataforma();

            try
            {
                string cUrl;

                // A single slash always separates base and method. For example, "base/v1" and
                // "base/v1/" both become "base/v1/smCancelamento".
                if (pUrlWebService.EndsWith("/"))
                {
                    cUrl = pUrlWebService;
                }
                else
                {
                    cUrl = pUrlWebService + "/";
                }
                cUrl += pMetodo;

                StringContent content = null;

                if (pTipoWS == enumTipoWS.POST)
                {
                    content = new StringContent(new JavaScriptSerializer().Serialize(pJsonEnvio), Encoding.UTF8, "application/json");
                    // Reading the content back captures the exact JSON that is sent. This is the
                    // text later stored as jsonEnvio in the database and in files.
                    retornoWS.jsonEnvio = await content.ReadAsStringAsync();
                }

                HttpClient clienteType = new HttpClient();
                // 300000 ms is five minutes, long enough to cover slow platform replies before
                // HttpClient cancels.
                clienteType.Timeout = TimeSpan.FromMilliseconds(300000);
                // SecurityProtocol is a process-wide static setting, so assigning TLS 1.2 here
                // affects every later connection in the process.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                HttpResponseMessage response = null;
                if (pTipoWS == enumTipoWS.POST)
                {
                    response = await clienteType.PostAsync(cUrl, content);
                }
                else if (pTipoWS == enumTipoWS.GET)
                {
                    response = await clienteType.GetAsync(cUrl);
                }

                // On a non-success status the body is not read, so jsonRetorno stays null. The
                // message includes the request description.
                if (!response.IsSuccessStatusCode)
                {
                    retornoWS.erro = true;
                    retornoWS.mensagem = string.Format("Não foi possível consumir o Web Service {0}: {1}.", pMetodo, response.RequestMessage);
                    return retornoWS;
                }

                retornoWS.erro = false;
                retornoWS.jsonRetorno = await response.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                // Exceptions, including timeouts, come back as erro = true with message, inner
                // exception and stack trace in mensagem.
                retornoWS.erro = true;
                retornoWS.mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}.", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);
            }

            return retornoWS;
        }

        /// <summary>
        /// Sends a trip for monitoring. It takes the trip sequence from the first DUV item, loads
        /// the trip and configurations, refreshes the token, and makes sure driver and vehicles are
        /// registered. It then builds and posts the monitoring request, stores the exchange, and
        /// interprets the reply. Each stage converts exceptions into a logged Falha result.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio EnviarViagem(List<DUVResumido> pDUVList)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio();

            DrateVio.Virtual.Types.SolriRa.GerenciamentoRiscoSelectRetorno gerenciamentoRiscoSelect = null;
            List<string> avisosRegrasCondicionais = new List<string>();
            long pSequenciaGerenciamentoRisco = 0;
            DrateVio.Virtual.Types.SolriRa.Plataforma.SendSM sendPlataforma = null;
            retornoWSPlataforma retornoWssPlataforma = null;

            try
            {
                // Only the first item's sequence is used. An empty list makes FirstOrDefault
                // return null, and the resulting exception is caught below as a failure.
                pSequenciaGerenciamentoRisco = pDUVList
                    .FirstOrDefault().SequenciaGR;

                // Busco as informações do GR para montar o JSON
                BLL.GerenciamentoRisco s = new BLL.GerenciamentoRisco(conexao);
                gerenciamentoRiscoSelect = s.SelectGerenciamentoRisco(pSequenciaGerenciamentoRisco);
                configuracao = DrateVio.Virtual.BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, pSequenciaGerenciamentoRisco);
                configuracaoPlataforma = (new DrateVio.Virtual.BLL.SolriRa.Plataforma(conexao)).ObterConfiguracao(gerenciamentoRiscoSelect.AmbienteIntegracaoGerenciadoraRisco);
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }

            try
            {
                this.configuracaoPlataforma = this.ValidarToken();  //Processo que atualiza o token caso estaje vencido
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }

            try
            {
                // If registration checks or registrations fail, the trip is not sent. The joined
                // registration errors travel inside the exception message.
                this.ProcessarCadastrosMotoristaVeiculos(gerenciamentoRiscoSelect, pSequenciaGerenciamentoRisco);
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);
                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                // This stage returns the full log text, including inner exception and stack trace,
                // not only the message.
                retorno.Mensagem = logErro;
                return retorno;
            }

            try
            {
                // The monitoring request is built only after registrations, from the same trip
                // record and the refreshed configuration.
                sendPlataforma = new DrateVio.Virtual.BLL.SolriRa.Plataforma(this.plataformaGerenciadora, this.configuracao, this.configuracaoPlataforma).GerarIncluirSM(gerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }

            try
            {
                if (this.configuracaoPlataforma.AmbienteEmissao == Types.Enums.Ambiente.Homologacao)
                {
                    // Monitoring requests go to their own endpoint, chosen by the same
                    // homologation-or-production rule.
                    retornoWssPlataforma = TransmitirWS(sendPlataforma, this.configuracaoPlataforma.UrlHomologacao, "solicitacao_monitoramento-grs", enumTipoWS.POST);
                }
                else
                {
                    retornoWssPlataforma = TransmitirWS(sendPlataforma, this.configuracaoPlataforma.UrlProducao, "solicitacao_monitoramento-grs", enumTipoWS.POST);
                }
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);
                // The exchange is stored even when transmission throws. Any error while storing is
                // logged inside GravarJsonIncluirSM.
                this.GravarJsonIncluirSM(pSequenciaGerenciamentoRisco, retornoWssPlataforma);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }

            // Stored before interpretation, so the raw reply survives a parsing failure.
            this.GravarJsonIncluirSM(pSequenciaGerenciamentoRisco, retornoWssPlataforma);
            try
            {
                return this.ProcessarRetornoIncluirSM(retornoWssPlataforma, gerenciamentoRiscoSelect, avisosRegrasCondicionais);
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }
        }

        /// <summary>
        /// Decides the outcome of a monitoring request and writes it to the trip record. Transport
        /// errors return Falha only. Empty bodies, an Erro text, or a missing protocol record the
        /// trip as Rejeitado. A non-empty protocol records it as Transmitido together with that
        /// protocol.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoIncluirSM(retornoWSPlataforma pRetornoWSPlataforma, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, List<string> pMensagemAdicional)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio();

            if (pRetornoWSPlataforma.erro)
            {
                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWSPlataforma.mensagem;
            }
            else
            {
                // An empty body is recorded as a rejection with a fixed message, so the trip
                // status reflects the failed send.
                if (string.IsNullOrEmpty(pRetornoWSPlataforma.jsonRetorno) || pRetornoWSPlataforma.jsonRetorno == "\"\"")
                {
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + "Erro não tratado da plataforma. Retorno Vazio" + Environment.NewLine;
                    Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0, Types.SolriRa.Enums.SituacaoEnvioGR.Rejeitado, "Erro não tratado da plataforma. Retorno Vazio", "", "");
                }
                else
                {
                    JavaScriptSerializer js = new JavaScriptSerializer();
                    DrateVio.Virtual.Types.SolriRa.Plataforma.RetSendSM retornoWS = js.Deserialize<DrateVio.Virtual.Types.SolriRa.Plataforma.RetSendSM>(pRetornoWSPlataforma.jsonRetorno);
                    if (!string.IsNullOrEmpty(retornoWS.body.Erro))
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                        retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + retornoWS.body.Erro + Environment.NewLine;
                        // The rejection message stored on the record is the full text returned to
                        // the caller, including the prefix.
                        Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0, Types.SolriRa.Enums.SituacaoEnvioGR.Rejeitado, retorno.Mensagem, "", "");
                    }
                    else
                    {
                        // The sucesso value is reserialized and stripped of quotes to obtain the
                        // protocol. For example, "98765" becomes "\"98765\"" and then 98765; a
                        // null value becomes the text "null".
                        string cprotocolo = js.Serialize(retornoWS.body.sucesso);
                        cprotocolo = cprotocolo.Replace("\"", "");

                        // The literal "null" counts as no protocol, so a body without sucesso is
                        // treated as a rejection.
                        if (!string.IsNullOrEmpty(cprotocolo) && cprotocolo != "null")
                        {
                            retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                            retorno.Mensagem = "Transmitido com sucesso!";
                            Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, cprotocolo, 0, Types.SolriRa.Enums.SituacaoEnvioGR.Transmitido, "Autorizado com sucesso.", "", "");
                        }
                        else
                        {
                            retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;

                            string cMensagemRejeicao = "";
                            // Listed errors are joined, each preceded by a newline. Without errors
                            // a generic rejection text is used.
                            if (retornoWS.body.erros.Count > 0)
                            {
                                retornoWS.body.erros.ForEach(x => cMensagemRejeicao = cMensagemRejeicao + Environment.NewLine + x);
                            }
                            else
                            {
                                cMensagemRejeicao = "Rejeitado pela gerenciadora de risco.";
                            }

                            retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao + Environment.NewLine;
                            Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0, Types.SolriRa.Enums.SituacaoEnvioGR.Rejeitado, retorno.Mensagem, "", "");
                        }
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Writes the sent and received JSON to the file store. The files are foldered by year,
        /// month and day, then by integration type, by the partner name from
        /// plataformaGerenciadora, and by service name, under the given file name.
        /// </summary>
        private void SaveJson(string pNomeServico, string pComplementoNome, string pJsonEnvio, string pJsonRetorno)
        {
            using (FileSystemHelper f = new FileSystemHelper
            {
                DirectoryStyle = DirectoryStyle.YearMonthDay,
                ServiceName = Shared.Enums.TipoIntegracao.SolriRa.ToString(),
                PartnerName = plataformaGerenciadora.nomeGerenciadora,
                PartnerServiceName = pNomeServico
            })
            {
                f.SaveXml(pComplementoNome, pJsonEnvio, pJsonRetorno);
            }
        }

        /// <summary>
        /// Upserts the exchange in the per-trip table, keyed by trip sequence, operation code and
        /// complement. A repeated call for the same key overwrites the JSON, the detail message and
        /// the change date instead of adding a row.
        /// </summary>
        private void SaveJsonBD(long pSequenciaGR, Enums.Operacao pOperacao, string pComplemento, string pJsonEnvio, string pJsonRetorno, string cMensagemRetornoDetalhada = null)
        {
            // Sequence 0 means the exchange belongs to no trip, so nothing is stored here.
            // GravaJsonConsulta uses SaveJsonBDRetWs for that case.
            if (pSequenciaGR == 0)
            {
                return;
            }

            BLL.GerenciamentoRisco_Xml bll = new BLL.GerenciamentoRisco_Xml();
            Types.GerenciamentoRisco_Xml gerenciamentoRisco_xml = new Types.GerenciamentoRisco_Xml();
            gerenciamentoRisco_xml = bll.Select(pSequenciaGR, (int)pOperacao, pComplemento);
            // A positive Sequencia on the selected object means an existing row was found for the
            // key.
            if (gerenciamentoRisco_xml.Sequencia > 0)
            {
                // Empty payloads are stored as null, not as empty text.
                gerenciamentoRisco_xml.XmlEnvio = string.IsNullOrEmpty(pJsonEnvio) ? null : pJsonEnvio;
                gerenciamentoRisco_xml.XmlRetorno = string.IsNullOrEmpty(pJsonRetorno) ? null : pJsonRetorno;
                gerenciamentoRisco_xml.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                gerenciamentoRisco_xml.DtAlt = DateTime.Now;
                bll.Update(gerenciamentoRisco_xml);
            }
            else
            {
                gerenciamentoRisco_xml.Sequencia = pSequenciaGR;
                gerenciamentoRisco_xml.Operacao = (int)pOperacao;
                gerenciamentoRisco_xml.Complemento = pComplemento;
                gerenciamentoRisco_xml.XmlEnvio = string.IsNullOrEmpty(pJsonEnvio) ? null : pJsonEnvio;
                gerenciamentoRisco_xml.XmlRetorno = string.IsNullOrEmpty(pJsonRetorno) ? null : pJsonRetorno;
                gerenciamentoRisco_xml.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                gerenciamentoRisco_xml.DtInc = DateTime.Now;
                bll.Insert(gerenciamentoRisco_xml);
            }
        }

        /// <summary>
        /// Stores the monitoring exchange under operation IncluirSM with complement
        /// "GerenciamentoRisco", along with a detail message. The detail is the Erro text, the
        /// joined errors, or "Sucesso. x." built from sucesso. The file goes to the "EnviarViagem"
        /// folder, named by the trip sequence. Exceptions are only logged, so storing never changes
        /// the send result.
        /// </summary>
        private void GravarJsonIncluirSM(long pSequenciaGerenciamentoRisco, retornoWSPlataforma retornoWSPlataforma)
        {
            try
            {
                string cMynsagemRetornoDetalahada = null;
                if (string.IsNullOrEmpty(retornoWSPlataforma.jsonRetorno) || retornoWSPlataforma.jsonRetorno == "\"\"")
                {
                    cMynsagemRetornoDetalahada = "Erro não tratado da plataforma. Retorno Vazio";
                }
                else
                {
                    JavaScriptSerializer js = new JavaScriptSerializer();
                    DrateVio.Virtual.Types.SolriRa.Plataforma.RetSendSM retornoWS = js.Deserialize<DrateVio.Virtual.Types.SolriRa.Plataforma.RetSendSM>(retornoWSPlataforma.jsonRetorno);
                    if (!string.IsNullOrEmpty(retornoWS.body.Erro))
                    {
                        cMynsagemRetornoDetalahada = retornoWS.body.Erro;
                    }
                    else if (retornoWS.body.erros.Count > 0)
                    {
                        // Errors are joined starting from null, so the text begins with a newline,
                        // for example "\nerro1\nerro2".
                        retornoWS.body.erros.ForEach(x => cMynsagemRetornoDetalahada = cMynsagemRetornoDetalahada + Environment.NewLine + x);
                    }
                    else
                    {
                        cMynsagemRetornoDetalahada = string.Format("Sucesso. {0}.", retornoWS.body.sucesso);
                    }
                }

                this.SaveJsonBD(pSequenciaGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.IncluirSM, "GerenciamentoRisco", retornoWSPlataforma.jsonEnvio, retornoWSPlataforma.jsonRetorno, cMynsagemRetornoDetalahada);
                LogProvider.LogAtual.AddMensagem("Gravou json", TipoMensagemLog.Informacao);
                this.SaveJson("EnviarViagem", pSequenciaGerenciamentoRisco.ToString(), retornoWSPlataforma.jsonEnvio, retornoWSPlataforma.jsonRetorno);
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Inserts an exchange that has no trip sequence into the standalone table, identified by
        /// group, company, risk-manager id and user. It always adds a new row, so repeated calls
        /// are not merged.
        /// </summary>
        private void SaveJsonBDRetWs(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, Enums.Operacao pOperacao, string pComplemento, string pJsonEnvio, string pJsonRetorno, string cMensagemRetornoDetalhada, int pCodigoUsuario)
        {
            BLL.GerenciadoraRisco_Retornows bll = new BLL.GerenciadoraRisco_Retornows(conexao);
            Types.GerenciadoraRisco_Retornows gerenciador_retornows = new Types.GerenciadoraRisco_Retornows();

            // The row id comes from the BLL's sequence generator before insertion.
            gerenciador_retornows.id = bll.GeraSequencia();
            gerenciador_retornows.Grupo = pGrupo;
            gerenciador_retornows.Empresa = pEmpresa;
            gerenciador_retornows.idGerenciadoraRisco = pIdGerenciadoraRisco;
            gerenciador_retornows.Operacao = (int)pOperacao;
            gerenciador_retornows.XmlEnvio = (pJsonEnvio == null ? null : pJsonEnvio);
            gerenciador_retornows.XmlRetorno = (pJsonRetorno == null ? null : pJsonRetorno);
            gerenciador_retornows.MensagemRetornodetalhada = cMensagemRetornoDetalhada;
            gerenciador_retornows.Complemento = pComplemento;
            gerenciador_retornows.CodigoUsuario = pCodigoUsuario;
            gerenciador_retornows.DtInc = DateTime.Now;
            bll.Insert(gerenciador_retornows);
        }

        /// <summary>
        /// Registers the trip's driver CPF on the platform, using the same three guarded stages as
        /// the vehicle registration. The reply is parsed as a registration, so saved records use
        /// the registration operation codes.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos CadastrarMotorista(GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, long pSequenciaGerenciamentoRisco)
        {
            DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos retorno = new DrateVio.Virtual.Types.SolriRa.Plataforma.RetConsultaCadastrosMotoristaVeiculos();
            DrateVio.Virtual.Types.SolriRa.Plataforma.SendSolicitaCadastro sendPlataforma = null;
            retornoWSPlataforma retornoWssPlataforma = null;

            try
            {
                // The request carries the document's group, company, risk-manager id, the shipper
                // CNPJ and the driver CPF.
                sendPlataforma = new DrateVio.Virtual.BLL.SolriRa.Plataforma(this.plataformaGerenciadora, this.configuracao, this.configuracaoPlataforma).GerarSolicitacaoCadastroMotorista(pGerenciamentoRiscoSelect.GrupoDocumentoOrigem, pGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, pGerenciamentoRiscoSelect.IdGerenciadoraRisco, pGerenciamentoRiscoSelect.CnpjEmbarcador, pGerenciamentoRiscoSelect.MotoristaCpf);
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }

            try
            {
                if (this.configuracaoPlataforma.AmbienteEmissao == Types.Enums.Ambiente.Homologacao)
                {
                    retornoWssPlataforma = TransmitirWS(sendPlataforma, this.configuracaoPlataforma.UrlHomologacao, "solicitacao_cadastro-grs", enumTipoWS.POST);
                }
                else
                {
                    retornoWssPlataforma = TransmitirWS(sendPlataforma, this.configuracaoPlataforma.UrlProducao, "solicitacao_cadastro-grs", enumTipoWS.POST);
                }
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }

            try
            {
                return this.ProcessaRetornoCadastrosMotoristaVeiculos(pSequenciaGerenciamentoRisco, pGerenciamentoRiscoSelect, retornoWssPlataforma, TipoDeOperacaoRealizadaWS.Cadastrar);
            }
            catch (Exception ex)
            {
                string mensagemRetErro = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemRetErroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string mensagemRetErroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string mensagemErro = String.Format("{0}", mensagemRetErro);
                string logErro = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", mensagemRetErro, mensagemRetErroInterno, mensagemRetErroStackTrace);

                LogProvider.LogAtual.AddMensagem(logErro, TipoMensagemLog.Erro);

                retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }
        }

        /// <summary>
        /// Both collaborators are stored as given. The configuration fields stay null until an
        /// entry point loads them.
        /// </summary>
        public IntegracaoPlataforma(PelvivioConnection pConexao, IPlataformaGerenciadora pPlataformaGerenciadora)
        {
            this.conexao = pConexao;
            this.plataformaGerenciadora = pPlataformaGerenciadora;
        }

        /// <summary>
        /// Leaves the connection and platform handler null. The entry points and SaveJson use both,
        /// so this instance cannot run them as is.
        /// </summary>
        public IntegracaoPlataforma() { }

        #region Métodos para os tokens

        /// <summary>
        /// Carries a freshly issued token and its expiry. An empty novoToken means no new token was
        /// obtained, and ValidarToken then keeps the current one.
        /// </summary>
        class RetGerarNovoToken
        {
            public string novoToken { get; set; }
            public DateTime novaValidadeToken { get; set; }
        }

        /// <summary>
        /// Returns the platform configuration with a usable token. If the platform is disabled, it
        /// returns the configuration untouched. Otherwise it requests a token when none is stored
        /// or when the stored one expires within five minutes, and copies a newly issued token into
        /// the in-memory configuration. GerarToken may throw, and the entry points convert that
        /// into a failed result.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.Plataforma.Configuracao ValidarToken()
        {
            LogProvider.LogAtual.AddMensagem(string.Format("Entrou para ValidarToken Plataforma."), TipoMensagemLog.Informacao);

            CultureInfo dataHoraCultura = new CultureInfo("pt-BR");
            RetGerarNovoToken retGerarNovoToken = new RetGerarNovoToken();

            // With the platform switched off, no token is requested and the configuration is
            // returned as it is.
            if (!configuracaoPlataforma.UtilizarPlataforma)
            {
                return configuracaoPlataforma;
            }

            if (string.IsNullOrEmpty(configuracaoPlataforma.Token))
            {
                retGerarNovoToken = this.GerarToken();
            }
            else
            {
                DateTime datahoraHoje = Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", dataHoraCultura));

                // Tokens are renewed five minutes before expiry. For example, a token valid until
                // 14:00 is renewed at 13:56, since 13:55 <= 13:56, but not at 13:54.
                if (Convert.ToDateTime(configuracaoPlataforma.DataValidadeToken).AddMinutes(-5) <= datahoraHoje)
                {
                    retGerarNovoToken = this.GerarToken();
                }
            }

            // If renewal was attempted but returned nothing, for instance after a rejected login,
            // the old token and date stay in place.
            if (!string.IsNullOrEmpty(retGerarNovoToken.novoToken))
            {
                this.configuracaoPlataforma.Token = retGerarNovoToken.novoToken;
                this.configuracaoPlataforma.DataValidadeToken = retGerarNovoToken.novaValidadeToken;
            }

            LogProvider.LogAtual.AddMensagem(string.Format("Saiu do ValidarToken Plataforma."), TipoMensagemLog.Informacao);

            return configuracaoPlataforma;
        }

        /// <summary>
        /// Requests a new access token. It first checks that user, password and the URL for the
        /// current environment are configured, throwing a descriptive exception for the first one
        /// missing. It then posts the credentials to the authentication endpoint and hands the
        /// reply to ProcessarRetornoToken.
        /// </summary>
        private RetGerarNovoToken GerarToken()
        {
            LogProvider.LogAtual.AddMensagem(String.Format("Entrou GerarToken Plataforma."), TipoMensagemLog.Informacao);

            #region Validações

            if (string.IsNullOrEmpty(configuracaoPlataforma.Usuario))
            {
                throw new Exception("Usuario não informado nas configurações da Gerenciadora Plataforma.");
            }
            if (string.IsNullOrEmpty(configuracaoPlataforma.Senha))
            {
                throw new Exception("Senha não informado nas configurações da Gerenciadora Plataforma.");
            }
            if (configuracaoPlataforma.AmbienteEmissao == Types.Enums.Ambiente.Homologacao && string.IsNullOrEmpty(configuracaoPlataforma.UrlHomologacao))
            {
                throw new Exception("URL de Homologação não informada nas URL da Gerenciadora Plataforma.");
            }
            // Any environment other than Homologacao needs the production URL, matching how
            // transmissions pick their URL.
            if (configuracaoPlataforma.AmbienteEmissao != Types.Enums.Ambiente.Homologacao && string.IsNullOrEmpty(configuracaoPlataforma.UrlProducao))
            {
                throw new Exception("URL de Produção não informada nas URL da Gerenciadora Plataforma.");
            }
            #endregion

            DrateVio.Virtual.Types.SolriRa.Plataforma.SendToken sendPlataforma = new Types.SolriRa.Plataforma.SendToken();

            sendPlataforma.solicitante_id = configuracaoPlataforma.Usuario;
            sendPlataforma.solicitante_senha = configuracaoPlataforma.Senha;

            String cURL = String.Empty;
            if (configuracaoPlataforma.AmbienteEmissao == Types.Enums.Ambiente.Homologacao)
                cURL = configuracaoPlataforma.UrlHomologacao;
            else
                cURL = configuracaoPlataforma.UrlProducao;

            // The token request goes through the same synchronous transmission path as every other
            // call.
            retornoWSPlataforma retornoWssPlataforma = this.TransmitirWS(sendPlataforma, cURL, "autenticacao-grs", enumTipoWS.POST);

            return ProcessarRetornoToken(retornoWssPlataforma);
        }

        /// <summary>
        /// Synchronous wrapper around WebServicePlataforma. It logs the verb, method, URL and, for
        /// POST, the serialized body, then starts the async call and blocks the calling thread by
        /// polling until the task completes. Any failure is already folded into the returned
        /// object, so reading Result yields it without throwing.
        /// </summary>
        private retornoWSPlataforma TransmitirWS(object pJsonEnvio, string pUrl, string pMetodo, enumTipoWS tipoWS)
        {
            // The verb label is only for the log. PATCH is labelled "POST" because it falls to the
            // last option.
            string metodoWs = tipoWS == enumTipoWS.GET ? "GET" : tipoWS == enumTipoWS.PUT ? "PUT" : tipoWS == enumTipoWS.POST ? "POST" : enumTipoWS.POST.ToString();

            string mensagem = string.Empty;
            if (enumTipoWS.POST == tipoWS)
            {
                // The body is serialized here only for logging. WebServicePlataforma serializes it
                // again for the actual request.
                StringContent content = new StringContent(new JavaScriptSerializer().Serialize(pJsonEnvio), Encoding.UTF8, "application/json");
                Task<string> conteudo = content.ReadAsStringAsync();
                mensagem = string.Format("Entrou WebServicePlataforma Plataforma. TipoWS: {0}" + Environment.NewLine + "JsonEnvio: {1}" + Environment.NewLine + "Método: {2}" + Environment.NewLine + "URL: {3}", metodoWs, conteudo, pMetodo, pUrl);
                LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Informacao);
            }
            else
            {
                mensagem = string.Format("Entrou WebServicePlataforma Plataforma. TipoWS: {0}" + Environment.NewLine + "Método: {1}" + Environment.NewLine + "URL: {2}", metodoWs, pMetodo, pUrl);
                LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Informacao);
            }

            Task<retornoWSPlataforma> task = this.WebServicePlataforma(tipoWS, pJsonEnvio, pMetodo, pUrl);

            while (task.IsCompleted == false)
            {
            }

            return task.Result;
        }

        /// <summary>
        /// Interprets the authentication reply. On a transport error it returns an empty token
        /// holder, so the old token is kept. When verify is "true", in any letter case, the new
        /// token is persisted and returned. Otherwise the platform message is logged and an empty
        /// holder is returned. The RetornoWSDrateVio built here only feeds the log text.
        /// </summary>
        private RetGerarNovoToken ProcessarRetornoToken(retornoWSPlataforma pRetornoWS)
        {
            string mensagem = string.Empty;

            LogProvider.LogAtual.AddMensagem(String.Format("Entrou ProcessarRetornoToken Plataforma."), TipoMensagemLog.Informacao);
            LogProvider.LogAtual.AddMensagem(String.Format("Erro: {0} Mensagem: {1}.", pRetornoWS.erro, pRetornoWS.mensagem), TipoMensagemLog.Informacao);

            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new Types.SolriRa.RetornoWSDrateVio();

            RetGerarNovoToken retorToken = new RetGerarNovoToken();

            if (!pRetornoWS.erro)
            {
                JavaScriptSerializer js = new JavaScriptSerializer();
                DrateVio.Virtual.Types.SolriRa.Plataforma.RetToken retornoWS = js.Deserialize<DrateVio.Virtual.Types.SolriRa.Plataforma.RetToken>(pRetornoWS.jsonRetorno);
                // The comparison is case-insensitive, so "True" and "TRUE" also count as success.
                if (retornoWS.verify.ToLower() == "true")
                {
                    retorToken = AtualizarTokenConfiguracaoPlataforma(retornoWS);
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    retorno.Mensagem = string.Concat(new string[] { "Sucesso." });
                    mensagem = string.Format("Verify: {0}", retornoWS.verify.ToLower());
                }
                else
                {
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    retorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + retornoWS.msg;

                    mensagem = string.Format("Verify: {0}" + Environment.NewLine + "MsgErroWS: {1}", retornoWS.verify.ToLower(), retornoWS.msg);
                }

                LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Informacao);
            }

            return retorToken;
        }

        /// <summary>
        /// Persists a newly issued token. It reads the stored configuration row, writes the token
        /// and an expiry computed from the reply, and updates the row inside a using block that
        /// disposes the DAL. The same token and expiry are returned so that ValidarToken can update
        /// the in-memory configuration.
        /// </summary>
        private RetGerarNovoToken AtualizarTokenConfiguracaoPlataforma(DrateVio.Virtual.Types.SolriRa.Plataforma.RetToken pRetToken)
        {
            RetGerarNovoToken retGerarNovtoken = new RetGerarNovoToken();

            using (DAL.GerenciadoraRisco_Configuracao manager = new DAL.GerenciadoraRisco_Configuracao(conexao))
            {
                // The row to update is selected by fixed arguments, not by any value from the
                // current trip or configuration.
                Types.GerenciadoraRisco_Configuracao configuracao = manager.Select(1, 1, 12);

                CultureInfo dataHoraCultura = new CultureInfo("pt-BR");

                // Expiry is the current time plus the lifetime in seconds. For example, expires_in
                // 3600 at 10:00:00 gives 11:00:00, and ValidarToken renews from 10:55:00 on.
                DateTime datahoraExpira = (DateTime.Now).AddSeconds(pRetToken.token_detail.expires_in);


                configuracao.TokenPlataforma = pRetToken.token_detail.access_token;
                configuracao.ValidadeTokenPlataforma = datahoraExpira;

                // The update makes the token visible to later instances that load the
                // configuration from the database, not only to this one.
                manager.Update(configuracao);

                retGerarNovtoken.novoToken = configuracao.TokenPlataforma;
                retGerarNovtoken.novaValidadeToken = datahoraExpira;
            }

            return retGerarNovtoken;
        }
        #endregion
    }
}
