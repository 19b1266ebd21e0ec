/*
 * Sends toll vouchers stored in the database to an external provider's JSON web service to quote a
 * price, emit a voucher or cancel one, and stores each exchange. EmitirVP loads the voucher, its
 * login settings and the service URL. It gets the provider route id from CadastrarRota, which
 * registers the route with GPS points from GetPontosdePassagemRota the first time and stores the
 * returned id. It then derives the vehicle category from axle counts and posts the request.
 * Emission first runs itself in quote mode to get the price it sends, and CancelarVP posts a
 * cancellation and marks the voucher cancelled. All methods share the connection given to the
 * constructor, and GravaArquivo stores the sent and received JSON.
 */
namespace DrateVio.Virtual.Services.IntegracaoValePedagio
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Web.Script.Serialization;
    using global::System.Globalization;
    using Types;
    using Types.IntegracaoValePedagio;
    using OpenAccess;
    using Conexao;
    using Newtonsoft.Json;
    using Helpers;
    using BLL;
    using DrateVio.Virtual.BLL.IntegracaoValePedagio;
    using Enums = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums;

    /// <summary>
    /// Client for administradora 174, the value used in every configuration, URL and route lookup
    /// below. Each public method returns a RetornoValePedagio keyed by the six-part voucher key.
    /// </summary>
    public class MoveMais : BaseObject
    {
        /// <summary>
        /// The BLL objects built from this connection use it for voucher, configuration, route and
        /// log reads and writes, including those made in nested calls.
        /// </summary>
        private PelvivioConnection conexao;


        /// <summary>
        /// Only keeps the connection; no database or web service call happens until a method runs.
        /// </summary>
        public MoveMais(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        /// <summary>
        /// Metodo responsavel por emitir o vale pedagio.
        /// </summary>
        /// <param name="pGrupo">Grupo da empresa</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pFilial">Filial</param>
        /// <param name="pUnidade">Unidade</param>
        public RetornoValePedagio EmitirVP(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, bool pCalcularValor = false)
        {
            // The result starts with the six-part key, and the paths below fill only status, code
            // and message fields, so every returned result names its voucher.
            var retorno = new RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };


            Types.IntegracaoValePedagio.MoveMais.EmiteVPRotaCadastrada vp = null;
            Types.IntegracaoValePedagio.MoveMais.retornoEmitirVpRotaCadastrada retorno_request = null;
            string jsonEnvio = null;
            string jsonRetorno = null;

            // Used only in error messages, so a failed quote reads "Erro ao Consultando" and a
            // failed emission reads "Erro ao Emitindo".
            var operacao = pCalcularValor ? "Consultando" : "Emitindo";
            RetornoValePedagio valoresMoveMais = null;

            // Emission needs the price first, so the method calls itself in quote mode. That call
            // makes a full round trip (route lookup, request, stored JSON) before this call makes
            // its own. An exception the quote throws outside its try block, such as a missing
            // voucher, escapes from here.
            if(!pCalcularValor)
            {
                valoresMoveMais = EmitirVP(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, true);
            }


            BLL.ValePedagio vp_BLL = new BLL.ValePedagio(conexao);
            
            Types.ValePedagio valePedagioWS = vp_BLL.Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

            // These checks, and the route and category lookups below, run outside the try block,
            // so their exceptions reach the caller instead of becoming an Erro result.
            if (valePedagioWS == null)
                throw new Exception(string.Format("Não foi possível localizar o Vale Pedágio com a chave Grupo/Empresa/Filial/Unidade/Diferenciador/Sequencia {0}/{1}/{2}/{3}/{4}/{5}.", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia));

            if (!valePedagioWS.DtValidade.HasValue)
                throw new Exception(string.Format("Deve ser informado uma válidade para o pedágio com a chave Grupo/Empresa/Filial/Unidade/Diferenciador/Sequencia {0}/{1}/{2}/{3}/{4}/{5}.", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia));

           

            // Only an empty list aborts. A null list makes ?.Count null, which is not equal to 0,
            // so it passes.
            if (new BLL.ValePedagio_PracaPedagio(conexao).SelectListagemByValePedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia)?.Count == 0)
                throw new Exception("Não há nenhuma praça de pedágio vinculada ao vale pedágio.");

            var configuracaoParametros = new BLL.AdministradoraPEF_Configuracao(conexao).Select(174, pGrupo, pEmpresa);
            
            if (string.IsNullOrEmpty(configuracaoParametros.UsuarioWebServiceValePedagio))
                throw new Exception("Usuário da administradora Move Mais não está configurado para login no WebService.");

            if (string.IsNullOrEmpty(configuracaoParametros.SenhaWebServiceValePedagio))
                throw new Exception("Senha da admistradora Move Mais não está configurada para login no WebService.");

            // Only the production URL of this record is used, for both the route call and the
            // emission call.
            Types.AdministradoraPEF_URLWebService urlWebServices = new BLL.AdministradoraPEF_URLWebService(conexao).Select(174, 1);

            vp = new Types.IntegracaoValePedagio.MoveMais.EmiteVPRotaCadastrada();
            vp.placaVeiculo = valePedagioWS.Veiculo;
            // Returns the stored provider route id or registers the route. In emission mode this
            // runs twice, and the second call normally finds the id that the quote's call stored.
            vp.routeId = this.CadastrarRota(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, (int)valePedagioWS.Trajeto,urlWebServices.URLWebServiceProducao);
            // The expiration goes out as a date only, in yyyy-MM-dd form.
            vp.expirationVP = valePedagioWS.DtValidade.Value.ToString("yyyy-MM-dd");            
            vp.categoryArtespId = GetCategoriaVeiculo(valePedagioWS);            
            // The quoted value comes back as a string made in quote mode by dividing the
            // provider's value by 100 and printing it with pt-BR, the culture it is parsed with
            // here. In quote mode zero is sent and the provider fills in the price.
            vp.valorVP = pCalcularValor ? 0 : Convert.ToDecimal(valoresMoveMais.ValorPedagio, new CultureInfo("pt-BR"));
            vp.login = configuracaoParametros.UsuarioWebServiceValePedagio;
            vp.senha = configuracaoParametros.SenhaWebServiceValePedagio;

            
            // The finally block of this try stores the sent and received JSON on every path, even
            // when nothing was sent. It reads status null-safely because retorno_request may still
            // be null.
            try
            {
                AcessoWebService servico = new AcessoWebService();

                using (var retorno_request_envio = servico.WebServiceMoveMais(vp, urlWebServices.URLWebServiceProducao, "/v2/vp/emitir/rota-cadastrada"))
                {
                    // Copied out before the Result null check so the finally block can save them.
                    jsonEnvio = retorno_request_envio.Result.jsonEnvio;
                    jsonRetorno = retorno_request_envio.Result.jsonRetorno;
                    

                    if (retorno_request_envio.Result != null)
                    {
                        try
                        {
                            // A reply that fails to parse, or that lacks status, throws here. The
                            // inner catch handles it, leaving the result marked Erro.
                            retorno_request = new JavaScriptSerializer().Deserialize<Types.IntegracaoValePedagio.MoveMais.retornoEmitirVpRotaCadastrada>(retorno_request_envio.Result.jsonRetorno);

                            // The finally block stores the exchange again, so a parsed reply
                            // normally leaves two records with operation 1.
                            this.GravaArquivo(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, jsonEnvio, retorno_request_envio.Result.jsonRetorno, 1, retorno_request.status.message, retorno_request.status.code);

                            // Status code 0 is the provider's success. Any other code goes to the
                            // else branch with the provider's message.
                            if (retorno_request.status.code == 0)
                            {
                                if (!pCalcularValor)
                                {
                                    // Only a real emission updates the stored voucher. It passes
                                    // the provider's internal id, the server time, the protocol
                                    // id, the value sent and the tag.
                                    RetornoValePedagioProcessarTransmitir retorno_WS = BLL.ValePedagio.ValePedagioProcessarTransmitir(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                                                                                                    Enums.TipoProcessamento.Emitindo, retorno_request.valePedagio.idIntern.ToString(), BLL.Generico.DataHoraServidor(conexao), retorno_request.valePedagio.idProtocolo, 4,
                                                                                                    null, Convert.ToDecimal(vp.valorVP), retorno_request.valePedagio.tag.ToString(), null);

                                    // The exception thrown here is caught by the inner catch
                                    // below, so it ends as an Erro result with this message rather
                                    // than leaving the method.
                                    if (retorno_WS.erro)
                                    {
                                        var mensagem = $"Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {retorno_WS.mensagem}.";
                                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Sucesso);
                                        throw new Exception(mensagem);
                                    }
                                }

                                // A quote sets no SituacaoEnvio. It sets only the code, protocol
                                // id, message and computed price.
                                if (pCalcularValor)
                                {
                                    retorno.CodigoMensagemAdministradora = retorno_request.status.code;
                                    retorno.IdViagemAdministradora = retorno_request.valePedagio.idProtocolo;
                                    retorno.MensagemCompleta = $"Vale Pedágio Move Mais Consulta o valor: {retorno_request.status.message} com a chave Grupo/Empresa/Filial/Unidade/Diferenciador/Sequencia {pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}.";
                                    retorno.CodigoSituacaoDrateVio = 1;
                                    // The provider's valorVP is divided by 100 here, so a returned
                                    // 12345 becomes 123.45, and it is printed with pt-BR, as the
                                    // emission reads it. The emit branch below keeps the raw value
                                    // without dividing it.
                                    retorno.ValorPedagio = (Convert.ToDecimal(retorno_request.valePedagio.valorVP, new CultureInfo("pt-BR")) / 100).ToString(new CultureInfo("pt-BR"));                                    
                                }
                                else
                                {
                                    retorno.CodigoMensagemAdministradora = retorno_request.status.code;
                                    retorno.IdViagemAdministradora = retorno_request.valePedagio.idProtocolo;
                                    retorno.MensagemCompleta = $"Vale Pedágio Move Mais Emitido: {retorno_request.status.message} com a chave Grupo/Empresa/Filial/Unidade/Diferenciador/Sequencia {pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}.";
                                    retorno.CodigoSituacaoDrateVio = 1;
                                    // Only the emission branch marks the result Emitido.
                                    retorno.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Emitido;
                                    retorno.ValorPedagio = Convert.ToString(retorno_request.valePedagio.valorVP);
                                }

                            }
                            else
                            {
                                // A provider rejection is not an exception here; the result
                                // carries the provider's code and message.
                                retorno.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                                retorno.CodigoMensagemAdministradora = retorno_request.status.code;
                                retorno.MensagemCompleta = $"Erro ao {operacao} Vale Pedágio Move Mais: {retorno_request.status.code} - {retorno_request.status.message} com a chave Grupo/Empresa/Filial/Unidade/Diferenciador/Sequencia {pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}.";
                                retorno.CodigoSituacaoDrateVio = 1;
                            }
                        }
                        catch(Exception e)
                        {
                            // Catches parse failures, missing reply fields and the update error
                            // above, and the message is also logged.
                            retorno.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                            retorno.MensagemCompleta = $"Erro ao {operacao} Vale Pedágio Move Mais: {e.Message} com a chave Grupo/Empresa/Filial/Unidade/Diferenciador/Sequencia {pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}.";
                            retorno.CodigoSituacaoDrateVio = 1;
                            LogProvider.LogAtual.AddMensagem(retorno.MensagemCompleta, TipoMensagemLog.Sucesso);
                        }
                    }

                }

            }
            catch (Exception e)
            {
                // Catches failures of the web service call itself and of reading its Result. Like
                // the inner catch, it returns an Erro result instead of throwing.
                retorno.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retorno.MensagemCompleta = $"Erro ao {operacao} Vale Pedágio Move Mais: {e.Message} com a chave Grupo/Empresa/Filial/Unidade/Diferenciador/Sequencia {pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}.";
                retorno.CodigoSituacaoDrateVio = 1;
                LogProvider.LogAtual.AddMensagem(retorno.MensagemCompleta, TipoMensagemLog.Sucesso);
            }
            finally
            {
                /// Grava xml enviado e recebido *************************
                this.GravaArquivo(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, jsonEnvio, jsonRetorno, 1, retorno_request?.status?.message, retorno_request?.status?.code ?? 0);
            }

            return retorno;

        }

        /// <summary>        
        /// Metodo responsavel por cancelar o vale pedagio 
        /// </summary>
        public RetornoValePedagio CancelarVP(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            // Unlike EmitirVP, every step here sits inside the try, including loading the voucher
            // and its settings. Most failures therefore come back as an Erro result rather than an
            // exception.
            var retorno = new RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };

            Types.IntegracaoValePedagio.MoveMais.CancelaVp cancelaVP = new Types.IntegracaoValePedagio.MoveMais.CancelaVp();

            Types.IntegracaoValePedagio.MoveMais.RetornoCancelaVp retornoRequest = null;

            string jsonEnvio = null;
            string jsonRetorno = null;

            try
            {
                BLL.ValePedagio bll = new BLL.ValePedagio(conexao);
                Types.ValePedagio valePedagioWS = bll.Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                if (valePedagioWS == null)
                    throw new Exception(string.Format("Não foi possível localizar o Vale Pedágio com a chave Grupo/Empresa/Filial/Unidade/Diferenciador/Sequencia {0}/{1}/{2}/{3}/{4}/{5}.", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia));

                var configuracaoParametros = new BLL.AdministradoraPEF_Configuracao(conexao).Select(174, pGrupo, pEmpresa);

                if (string.IsNullOrEmpty(configuracaoParametros.UsuarioWebServiceValePedagio))
                    throw new Exception("Usuário da administradora Move Mais não está configurado para login no WebService.");

                if (string.IsNullOrEmpty(configuracaoParametros.SenhaWebServiceValePedagio))
                    throw new Exception("Senha da admistradora Move Mais não está configurada para login no WebService.");

                Types.AdministradoraPEF_URLWebService urlWebServices = new BLL.AdministradoraPEF_URLWebService(conexao).Select(174, 1);

                cancelaVP.placaVeiculo = valePedagioWS.Veiculo;
                // The protocol id and internal id come from the stored voucher. int.Parse throws
                // if IDViagemAdministradora is null or not numeric, and the outer catch turns that
                // into an Erro result.
                cancelaVP.idProtocolo = valePedagioWS.NumeroComprovante.ToString();
                cancelaVP.idIntern = int.Parse(valePedagioWS.IDViagemAdministradora);
                cancelaVP.login = configuracaoParametros.UsuarioWebServiceValePedagio;
                cancelaVP.senha = configuracaoParametros.SenhaWebServiceValePedagio;

                AcessoWebService servico = new AcessoWebService();

                // Posts the cancellation to the cancel endpoint under the same production URL used
                // for emission.
                using (var retorno_request_envio = servico.WebServiceMoveMais(cancelaVP, urlWebServices.URLWebServiceProducao, "/v2/vp/cancelar"))
                {
                    jsonEnvio = retorno_request_envio.Result.jsonEnvio;
                    jsonRetorno = retorno_request_envio.Result.jsonRetorno;

                    if (retorno_request_envio.Result != null)
                    {
                        try
                        {
                            retornoRequest = new JavaScriptSerializer().Deserialize<Types.IntegracaoValePedagio.MoveMais.RetornoCancelaVp>(retorno_request_envio.Result.jsonRetorno);

                            // Status code 0 is success, and only then is the stored voucher
                            // changed.
                            if (retornoRequest.status.code == 0)
                            {
                                // On success the voucher gets the server time as its cancellation
                                // date and internal status 6. It is saved before the result is
                                // filled.
                                valePedagioWS.DtCancelamento = BLL.Generico.DataHoraServidor(conexao);
                                valePedagioWS.SituacaoInterno = 6;
                                BLL.ValePedagio.Update(conexao, valePedagioWS);

                                retorno.CodigoMensagemAdministradora = retornoRequest.status.code;
                                retorno.MensagemCompleta = $"Vale Pedágio Move Mais Cancelado: {retornoRequest.status.message} com a chave Grupo/Empresa/Filial/Unidade/Diferenciador/Sequencia {pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}.";
                                retorno.CodigoSituacaoDrateVio = 1;
                                // A successful cancellation is reported with
                                // SituacaoEnvio.Emitido, the same value emission uses on success.
                                retorno.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Emitido;
                            }
                            else
                            {
                                retorno.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                                retorno.CodigoMensagemAdministradora = retornoRequest.status.code;
                                retorno.MensagemCompleta = $"Erro ao Cancelar Vale Pedágio Move Mais: {retornoRequest.status.code} - {retornoRequest.status.message} com a chave Grupo/Empresa/Filial/Unidade/Diferenciador/Sequencia {pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}.";
                                retorno.CodigoSituacaoDrateVio = 1;
                            }

                        }
                        catch (Exception e)
                        {
                            // Rethrowing sends control to the outer catch after the finally below
                            // stores the JSON. That catch stores it again, so a failed parse
                            // leaves two records with operation 6.
                            throw new Exception($"Erro ao Cancelar Vale Pedágio Move Mais: {e.Message} com a chave Grupo/Empresa/Filial/Unidade/Diferenciador/Sequencia {pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}.");
                        }
                        finally
                        {
                            /// Grava xml enviado e recebido *************************
                            this.GravaArquivo(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, retorno_request_envio.Result.jsonEnvio, retorno_request_envio.Result.jsonRetorno, 6, retornoRequest?.status?.message, retornoRequest?.status?.code ?? 0);
                        }

                    }
                }
        }
            catch (Exception e)
            {
                // Also reached for errors before the call, such as a missing voucher. In that case
                // jsonEnvio and jsonRetorno are still null, and the stored record holds no JSON.
                retorno.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Erro;
                retorno.MensagemCompleta = $"Erro ao Cancelar Vale Pedágio Move Mais: {e.Message} com a chave Grupo/Empresa/Filial/Unidade/Diferenciador/Sequencia {pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}.";
                retorno.CodigoSituacaoDrateVio = 1;
                this.GravaArquivo(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, jsonEnvio, jsonRetorno, 6, retornoRequest?.status?.message, retornoRequest?.status?.code ?? 0);
            }
            return retorno;
        }

        /// <summary>
        /// Quote-only entry point: runs EmitirVP in quote mode, which sends value 0, writes no
        /// voucher update and returns the price in ValorPedagio as a pt-BR string.
        /// </summary>
        public RetornoValePedagio ConsultarValorVP(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            return this.EmitirVP(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, true);
        }

        /// <summary>
        /// Busca a categoria do veículo do Vale Pedágio.
        /// </summary>
        private int GetCategoriaVeiculo(Types.ValePedagio pValePedagio)
        {
            // Counts axles over the vehicle and up to three trailers, then subtracts the raised
            // axles stored on the voucher.
            var qtdEixos = new BLL.Veiculo(conexao).GetQuantidadeEixos(pValePedagio.Veiculo, pValePedagio.Carreta1, pValePedagio.Carreta2, pValePedagio.Carreta3);

            // Formula aplicada: qtdEixosCaminhao - eixosLevantados.
            if(pValePedagio.EixoLevantado != null)
                qtdEixos = qtdEixos - (int)pValePedagio.EixoLevantado;

            // Example: 5 axles with 1 raised gives 4, which maps to 8 when TipoRodagemVeiculo is 1
            // and to 4 otherwise. Only counts 2 to 4 depend on TipoRodagemVeiculo, and counts 14
            // and 15 both map to 68.
            switch(qtdEixos)
            {
                case 2: return pValePedagio.TipoRodagemVeiculo == 1 ? 1 : 2;
                case 3: return pValePedagio.TipoRodagemVeiculo == 1 ? 7 : 3;
                case 4: return pValePedagio.TipoRodagemVeiculo == 1 ? 8 : 4;
                case 5: return 5;
                case 6: return 6;
                case 7: return 61;
                case 8: return 62;
                case 9: return 63;
                case 10: return 64;
                case 11: return 65;
                case 12: return 66;
                case 13: return 67;
                case 14: return 68;
                case 15: return 68;
                // A count under 2 or over 15 throws, including one made negative by raised axles.
                // EmitirVP calls this outside its try, so the caller receives the exception.
                default:
                    throw new Exception(string.Format("Número de Eixos do Veículo não pode ser definido. Veículo: {0}. Vale Pedágio Sequencia {1}.", pValePedagio.Veiculo, pValePedagio.Sequencia));
            }
        }

        private void GravaArquivo(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, string pJsonEnvio, string pJsonRetorno, int pOperacao, string pMensagemErro, int pCodigoRetorno = 0)
        {
            // Inserts one log record per call with the sent and received JSON, the operation (1
            // for emission and route calls, 6 for cancellation in this class), and the provider
            // code and message.
            try
            {
                var valePedagioArquivo = new Types.ValePedagio_Arquivo();
                valePedagioArquivo.ArquivoEnvio = pJsonEnvio;
                valePedagioArquivo.ArquivoRetorno = pJsonRetorno;
                valePedagioArquivo.DiferenciadorSequencia = pDiferenciadorSequencia;
                // Uses local machine time, while the voucher updates above use the database server
                // time.
                valePedagioArquivo.DtInc = DateTime.Now;
                valePedagioArquivo.Empresa = pEmpresa;
                valePedagioArquivo.Filial = pFilial;
                valePedagioArquivo.Unidade = pUnidade;
                valePedagioArquivo.Grupo = pGrupo;
                valePedagioArquivo.Operacao = pOperacao;
                valePedagioArquivo.Sequencia = pSequencia;
                // Each record is passed SequenciaArquivo 0 and user code 1.
                valePedagioArquivo.SequenciaArquivo = 0;
                valePedagioArquivo.Codigousuario = 1;
                valePedagioArquivo.Codigoretornooperacao = pCodigoRetorno;
                valePedagioArquivo.Descricaoretornooperacao = pMensagemErro;

                new BLL.ValePedagio_Arquivo(conexao).Insert(valePedagioArquivo);
            }
            catch (Exception e)
            {
                // Any insert failure is rethrown with the voucher key, keeping only the original
                // message. This method runs inside finally and catch blocks, so such an exception
                // replaces whatever exception was already in flight.
                throw new Exception($"Ocorreu erro ao salvar o XML do Vale Pedágio Move Mais com a chave Grupo/Empresa/Filial/Unidade/Diferenciador/Sequencia {pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}. \nMensagem Erro: {e.Message}");
            }
        }

        /// <summary>
        /// metodo responsavel por cadastrar a rota no administradora
        /// </summary>
        /// <param name="pGrupo">Grupo da empresa</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pfilial">filial</param>
        /// <param name="pUnidade">unidade</param>
        /// <param name="pDiferenciadorSequencia">diferenciadorSequencia</param>
        /// <param name="pSequencia">sequencia</param>
        /// <param name="pTrajeto">Codigo do trajeto</param>
        private int CadastrarRota(int pGrupo, int pEmpresa, int pfilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, int pTrajeto, string pUrlWebService)
        {

            try
            {
                // Loads the route definition, which supplies the origin, destination, description
                // and code used for registration.
                Types.Trajeto trajeto = new BLL.Trajeto(conexao).Select(pGrupo, pEmpresa, pTrajeto);

                // Looks up the provider route id stored for this route and administradora 174.
                Types.Trajeto_AdministradoraPEF rotaAdministradora = new BLL.Trajeto_AdministradoraPEF(conexao).GetIdRotaAdministradora(pGrupo, pEmpresa, trajeto.Codigo, 174);

                // Trajeto 0 on the returned mapping means no provider id is stored yet, so the
                // route is registered. Otherwise the stored id is reused without a web service
                // call.
                if (rotaAdministradora.Trajeto == 0)
                {
                    AcessoWebService servico = new AcessoWebService();

                    Types.IntegracaoValePedagio.MoveMais.CadastraRota cadastraRota = new Types.IntegracaoValePedagio.MoveMais.CadastraRota();


                    // Example: origin BR, SP, X and destination BR, RJ, Y give infoExtra "Origem:
                    // BR,SP,X - Destino: BR,RJ,Y".
                    string origem = "Origem: " + trajeto.PaisOrigem + "," + trajeto.UfOrigem + "," + trajeto.CidadeOrigem;
                    string destino = "Destino: " + trajeto.PaisDestino + "," + trajeto.UfDestino + "," + trajeto.CidadeDestino;

                    // The login settings are loaded again here rather than passed in from
                    // EmitirVP.
                    using (Types.AdministradoraPEF_Configuracao config_administradora = new BLL.AdministradoraPEF_Configuracao(conexao).Select(174, pGrupo, pEmpresa))
                    {
                        cadastraRota.name = trajeto.Descricao;
                        cadastraRota.infoExtra = origem + " - " + destino;
                        cadastraRota.pontosdePassagens = new List<Types.IntegracaoValePedagio.MoveMais.PontosdePassagens>();
                        // Replaces the empty list assigned above with the ordered GPS points. An
                        // empty list is sent if no point has coordinates.
                        cadastraRota.pontosdePassagens = this.GetPontosdePassagemRota(pGrupo, pEmpresa, trajeto.Codigo);
                        cadastraRota.login = config_administradora.UsuarioWebServiceValePedagio;
                        cadastraRota.senha = config_administradora.SenhaWebServiceValePedagio;

                        // Posts the route to the route creation endpoint of the URL passed in by
                        // EmitirVP.
                        using (var retorno_vp_cadastrado = servico.WebServiceMoveMais(cadastraRota, pUrlWebService, "/v2/vp/criar/rota"))
                        {
                            Types.IntegracaoValePedagio.MoveMais.RetornoCadastraRota retornoRequest = new Types.IntegracaoValePedagio.MoveMais.RetornoCadastraRota();

                            if (retorno_vp_cadastrado != null)
                            {
                                try
                                {
                                    retornoRequest = new JavaScriptSerializer().Deserialize<Types.IntegracaoValePedagio.MoveMais.RetornoCadastraRota>(retorno_vp_cadastrado.Result.jsonRetorno);

                                    // Status code 0 is success, and only then is the provider's
                                    // routeId stored and returned.
                                    if (retornoRequest.status.code == 0)
                                    {
                                        Types.Trajeto_AdministradoraPEF administradora = new Types.Trajeto_AdministradoraPEF();
                                        administradora.Grupo = pGrupo;
                                        administradora.Empresa = pEmpresa;
                                        administradora.Trajeto = trajeto.Codigo;
                                        administradora.AdministradoraPEF = 174;
                                        // Storing routeId as Codigoexterno makes the next call for
                                        // this route take the else branch and skip registration.
                                        administradora.Codigoexterno = Convert.ToString(retornoRequest.route.routeId);
                                        administradora.DtInc = DateTime.Now;

                                        using (BLL.Trajeto_AdministradoraPEF trajeto_Administradora = new BLL.Trajeto_AdministradoraPEF())
                                        {
                                            trajeto_Administradora.Insert(administradora);
                                        }

                                        /// Grava arquivo no banco ***********/
                                        GravaArquivo(pGrupo, pEmpresa, pfilial, pUnidade, pDiferenciadorSequencia, pSequencia, retorno_vp_cadastrado.Result.jsonEnvio, retorno_vp_cadastrado.Result.jsonRetorno, 1, retornoRequest.status.message, retornoRequest.status.code);
                                        // Before the return completes, the finally block below
                                        // stores the exchange again, so a registered route leaves
                                        // two records.
                                        return retornoRequest.route.routeId;
                                    }
                                    else
                                    {
                                        // A rejection becomes an exception with the code and
                                        // message. The catch rewraps it, and the outer catch adds
                                        // the "CadastrarRota erro: " prefix.
                                        throw new Exception(string.Format($"{retornoRequest.status.code} - {retornoRequest.status.message}"));
                                    };

                                }
                                catch (Exception e)
                                {
                                    throw new Exception(string.Format($"{e.Message}"));
                                }
                                finally
                                {
                                    /// Grava arquivo no banco ***********
                                    GravaArquivo(pGrupo, pEmpresa, pfilial, pUnidade, pDiferenciadorSequencia, pSequencia, retorno_vp_cadastrado.Result.jsonEnvio, retorno_vp_cadastrado.Result.jsonRetorno, 1, retornoRequest.status.message, retornoRequest.status.code);
                                }
                            }
                            /// Grava arquivo no banco ***********/   
                            GravaArquivo(pGrupo, pEmpresa, pfilial, pUnidade, pDiferenciadorSequencia, pSequencia, retorno_vp_cadastrado.Result.jsonEnvio, retorno_vp_cadastrado.Result.jsonRetorno, 1, retornoRequest.status.message, retornoRequest.status.code);
                            // Reached only when no response object came back; it still stores the
                            // exchange before throwing.
                            throw new Exception(string.Format("Rejetirado pelo administradora."));

                        }






                    }



                }
                else
                {
                    // Codigoexterno is parsed as an int. A non-numeric value throws, and the outer
                    // catch reports it.
                    return Convert.ToInt32(rotaAdministradora.Codigoexterno);
                }


            }
            catch (Exception ex)
            {
                // EmitirVP calls this outside its try, so this exception leaves EmitirVP and
                // reaches its caller.
                throw new Exception("CadastrarRota erro: " + ex.Message);
                

            }
        }

        /// <summary>
        /// Busca os pontos de passagens da Rota.
        /// </summary>
        /// <param name="pGrupo">Grupo da empresa</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pCodigoTrajeto">codigo do Trajeto</param>
        public List<Types.IntegracaoValePedagio.MoveMais.PontosdePassagens> GetPontosdePassagemRota(int pGrupo, int pEmpresa, int pCodigoTrajeto)
        {
            var pontosdePassagens = new List<Types.IntegracaoValePedagio.MoveMais.PontosdePassagens>();
            Types.IntegracaoValePedagio.MoveMais.Loc loc = null;

            // Sorted by Sequencia so the points go out in the route's stored order.
            var percursoTrajeto = new BLL.Trajeto_Percurso(conexao).SelectByTrajeto(pGrupo, pEmpresa, pCodigoTrajeto).OrderBy(t => t.Sequencia).ToList();

            foreach (Types.Trajeto_Percurso percurso in percursoTrajeto)
            {
                // A point at 0,0 or with neither coordinate stored is treated as unset and skipped.
                // If only one coordinate is null, .Value throws.
                if ((percurso.Latitude ?? 0) == 0 && (percurso.Longitude ?? 0) == 0)
                    continue;

                // A new Loc is made for each point, so the list entries never share one object.
                loc = new Types.IntegracaoValePedagio.MoveMais.Loc();
                loc.lat = percurso.Latitude.Value;
                loc.lng = percurso.Longitude.Value;

                pontosdePassagens.Add(new Types.IntegracaoValePedagio.MoveMais.PontosdePassagens() { loc = loc });
            }

            // May be empty when the route has no points or none has coordinates.
            return pontosdePassagens;
        }
    }
}
