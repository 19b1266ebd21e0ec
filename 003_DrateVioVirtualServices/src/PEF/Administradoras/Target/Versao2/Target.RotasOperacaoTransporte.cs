/*
 * Connects one electronic freight payment (the PEF object) to the administrator's version 2 SOAP
 * service for routes, route cost, toll tags, transport-operation search and registration, and card
 * lookup. Each public call builds an authentication header and a request through helper methods,
 * points a BasicHttpBinding_FreteTMSService proxy at the configured URL, sends the call, saves the
 * request and response XML, and stores both against the PEF's group, company and sequence. It then
 * passes the response to a matching Processa method, which wraps it in a RetornoWSDrateVio. A null
 * Erro counts as success; otherwise the message is copied and recorded. Only the operation search
 * writes results back to the local PEF row. Conexao, PEF and Configuracao are shared state that
 * the calls read from the class.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Services.WS.PEF.TARGET2;
using DrateVio.Virtual.Types;
using static DrateVio.Virtual.Types.ConfiguracaoIntegracao;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using target = DrateVio.Virtual.Services.PEF.Administradoras.Target;

namespace DrateVio.Virtual.Services.PEF.Administradoras.Target.Versao2
{
    public partial class Target : ITarget
    {
        #region | PRIVATES |

        /// <summary>
        /// Processa o retorno do método CadastrarRoteiro.
        /// </summary>
        /// <param name="retorno">Retorno do método.</param>
        /// <returns>Retorno objeto no padrão do DrateVio.Virtual.</returns>
        private RetornoWSDrateVio ProcessaCadastrarRoteiroResponse(WS.PEF.TARGET2.RoteiroResponse retorno)
        {
            // Every Processa method here builds its wrapper the same way: the raw response goes
            // into DataObject, so callers can still read administrator-specific fields that
            // RetornoWSDrateVio has no property for.
            RetornoWSDrateVio retornoDrateVio = new RetornoWSDrateVio();
            retornoDrateVio.DataObject = retorno;

            // A null Erro is the only success test, and the response body is not inspected, so a
            // reply with no route data still counts as success.
            if (retorno.Erro == null)
            {
                retornoDrateVio.Sucesso = true;
            }
            else
            {
                retornoDrateVio.Sucesso = false;
                // Only MensagemErro is carried into the wrapper; any other detail in Erro stays
                // reachable through DataObject.
                retornoDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;

                // Recording the error is best effort. Any exception from Gravar, including one
                // from reading PEF's keys, is discarded, so the caller still receives this failure
                // wrapper.
                try
                {
                    // The entry is keyed by the current PEF's group, company and sequence and
                    // tagged Processar, so it lands on the same PEF as the call that produced it.
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.TipoProcessamento.Processar, String.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch
                {

                }
            }

            return retornoDrateVio;
        }

        /// <summary>
        /// Processa o retorno do método CadastrarRoteiroCustomizado.
        /// </summary>
        /// <param name="retorno">Retorno do método.</param>
        /// <returns>Retorno objeto no padrão do DrateVio.Virtual.</returns>
        private RetornoWSDrateVio ProcessaCadastrarRoteiroCustomizadoResponse(WS.PEF.TARGET2.CadastroRoteiroCustomizadoResponse retorno)
        {
            // Same handling as the plain route response; only the response type differs, so a
            // change to error handling has to be repeated in each Processa method.
            RetornoWSDrateVio retornoDrateVio = new RetornoWSDrateVio();
            retornoDrateVio.DataObject = retorno;

            if (retorno.Erro == null)
            {
                retornoDrateVio.Sucesso = true;
            }
            else
            {
                retornoDrateVio.Sucesso = false;
                // The wrapper message is filled before the log call, because the logged text is
                // built from it.
                retornoDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.TipoProcessamento.Processar, String.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch
                {

                }
            }

            return retornoDrateVio;
        }

        /// <summary>
        /// Processa o retorno do método ListarRotas.
        /// </summary>
        /// <param name="retorno">Retorno do método.</param>
        /// <returns>Retorno objeto no padrão do DrateVio.Virtual.</returns>
        private RetornoWSDrateVio ProcessaListarRotasResponse(WS.PEF.TARGET2.ResultadoPaginadoListarRotasClienteResponse retorno)
        {
            // The paginated route list is not unpacked; this wrapper reports only success or
            // failure and leaves the page of routes inside DataObject.
            RetornoWSDrateVio retornoDrateVio = new RetornoWSDrateVio();
            retornoDrateVio.DataObject = retorno;

            if (retorno.Erro == null)
            {
                retornoDrateVio.Sucesso = true;
            }
            else
            {
                retornoDrateVio.Sucesso = false;
                retornoDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
                    // The logged text is the fixed label followed by the administrator's message,
                    // formatted through String.Format placeholder {0}.
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.TipoProcessamento.Processar, String.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch
                {

                }
            }

            return retornoDrateVio;
        }

        /// <summary>
        /// Processa o retorno do método ObterCustoRota.
        /// </summary>
        /// <param name="retorno">Retorno do método.</param>
        /// <returns>Retorno objeto no padrão do DrateVio.Virtual.</returns>
        private RetornoWSDrateVio ProcessaObterCustoRotaResponse(WS.PEF.TARGET2.ObtencaoCustoRotaResponse retorno)
        {
            // The route cost is not copied to any wrapper field; callers must read it from
            // DataObject.
            RetornoWSDrateVio retornoDrateVio = new RetornoWSDrateVio();
            retornoDrateVio.DataObject = retorno;

            if (retorno.Erro == null)
            {
                retornoDrateVio.Sucesso = true;
            }
            else
            {
                retornoDrateVio.Sucesso = false;
                retornoDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.TipoProcessamento.Processar, String.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch
                {

                }
            }

            return retornoDrateVio;
        }

        /// <summary>
        /// Processa o retorno do método ConfirmarPedagioTAG.
        /// </summary>
        /// <param name="retorno">Retorno do método.</param>
        /// <returns>Retorno objeto no padrão do DrateVio.Virtual.</returns>
        private RetornoWSDrateVio ProcessaConfirmarPedagioTAGResponse(WS.PEF.TARGET2.ConfirmarPedagioResponse retorno)
        {
            // Toll-tag confirmation follows the same rule: no fields are copied on success, and
            // the message is copied on failure.
            RetornoWSDrateVio retornoDrateVio = new RetornoWSDrateVio();
            retornoDrateVio.DataObject = retorno;

            if (retorno.Erro == null)
            {
                retornoDrateVio.Sucesso = true;
            }
            else
            {
                retornoDrateVio.Sucesso = false;
                retornoDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.TipoProcessamento.Processar, String.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch
                {

                }
            }

            return retornoDrateVio;
        }

        /// <summary>
        /// Processa o retorno do método TrocarPlacaCompraValePedagioTAG.
        /// </summary>
        /// <param name="retorno">Retorno do método.</param>
        /// <returns>Retorno objeto no padrão do DrateVio.Virtual.</returns>
        private RetornoWSDrateVio ProcessaTrocarPlacaCompraValePedagioTAGResponse(WS.PEF.TARGET2.TrocaPlacaCompraValePedagioTAGResponse retorno)
        {
            // Plate-change responses are wrapped the same way, with no local record updated on
            // either branch.
            RetornoWSDrateVio retornoDrateVio = new RetornoWSDrateVio();
            retornoDrateVio.DataObject = retorno;

            if (retorno.Erro == null)
            {
                retornoDrateVio.Sucesso = true;
            }
            else
            {
                retornoDrateVio.Sucesso = false;
                retornoDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.TipoProcessamento.Processar, String.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch
                {

                }
            }

            return retornoDrateVio;
        }
        #endregion

        #region | INTERFACE |

        /// <summary>
        /// Método responsável por cadastrar rota na administradora de forma customizada.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio CadastrarRoteiroCustomizado()
        {
            // The authentication header and request are both built before the proxy exists, so a
            // failure while building them happens before any network call, XML file or stored
            // record.
            var ws = ObtemAutenticacaoRequest();
            var request = ObtemCadastroRoteiroCustomizadoRequest();

            // The using block disposes the proxy once the method returns, after the XML and the
            // stored record have been written.
            using (var proxy = new BasicHttpBinding_FreteTMSService())
            {
                // The endpoint is set from configuration on each call instead of relying on the
                // proxy default, so the same proxy class serves whatever URL is configured.
                proxy.Url = Configuracao.UrlWebService;

                // Runs on every request, after the URL is set and before the call. It goes through
                // the alias to the parent namespace's Target class, not this Versao2 class.
                target.Target.SetSecurityProtocol();

                // A SOAP fault or transport error propagates out of this method because nothing
                // here catches it. In that case neither the XML nor the file record is written.
                var response = proxy.CadastrarRoteiroCustomizado(ws, request);

                // The request and response are serialized twice, once for this saved copy under
                // the operation name and once for the stored record below.
                target.Target.SaveXml("CadastrarRoteiroCustomizado", "", Xml.Serializer(request), Xml.Serializer(response));

                // The record is tagged with the Target administrator and Processar, the same tags
                // used by every call in this file except the operation registration.
                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Target, Types.PEF.Enums.TipoProcessamento.Processar,
                    null, Xml.Serializer(request), Xml.Serializer(response), true);

                return ProcessaCadastrarRoteiroCustomizadoResponse(response);
            }
        }

        /// <summary>
        /// Método responsável pela consulta de rotas.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio ListarRotas()
        {
            // Route listing is marked Obsolete, so any caller gets a compiler warning, but it
            // still sends and records the call in full.
            var ws = ObtemAutenticacaoRequest();
            var request = ObtemListarRotaClienteRequest();

            using (var proxy = new BasicHttpBinding_FreteTMSService())
            {
                proxy.Url = Configuracao.UrlWebService;

                target.Target.SetSecurityProtocol();

                // The request from ObtemListarRotaClienteRequest is sent as built; the paging of
                // the answer depends on that helper.
                var response = proxy.ListarRotas(ws, request);

                target.Target.SaveXml("ListarRotas", "", Xml.Serializer(request), Xml.Serializer(response));

                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Target, Types.PEF.Enums.TipoProcessamento.Processar,
                    null, Xml.Serializer(request), Xml.Serializer(response), true);

                return ProcessaListarRotasResponse(response);
            }
        }

        /// <summary>
        /// Método responsável pela consulta do custo de uma rota.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio ObterCustoRota()
        {
            // Route cost uses the same sequence of steps: authenticate, build, send, save XML,
            // store, then process.
            var ws = ObtemAutenticacaoRequest();
            var request = ObtemObtencaoCustoRotaRequest();

            using (var proxy = new BasicHttpBinding_FreteTMSService())
            {
                proxy.Url = Configuracao.UrlWebService;

                target.Target.SetSecurityProtocol();

                var response = proxy.ObterCustoRota(ws, request);

                target.Target.SaveXml("ObterCustoRota", "", Xml.Serializer(request), Xml.Serializer(response));

                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Target, Types.PEF.Enums.TipoProcessamento.Processar,
                    null, Xml.Serializer(request), Xml.Serializer(response), true);

                return ProcessaObterCustoRotaResponse(response);
            }
        }

        /// <summary>
        /// Método responsável pela confirmação do pedágio TAG.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio ConfirmarPedagioTAG()
        {
            // The toll-tag confirmation request is built entirely by
            // ObtemConfirmacaoPedagioRequest, so the data it sends comes from that helper and the
            // current PEF.
            var ws = ObtemAutenticacaoRequest();
            var request = ObtemConfirmacaoPedagioRequest();

            using (var proxy = new BasicHttpBinding_FreteTMSService())
            {
                proxy.Url = Configuracao.UrlWebService;

                target.Target.SetSecurityProtocol();

                var response = proxy.ConfirmarPedagioTAG(ws, request);

                target.Target.SaveXml("ConfirmarPedagioTAG", "", Xml.Serializer(request), Xml.Serializer(response));

                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Target, Types.PEF.Enums.TipoProcessamento.Processar,
                    null, Xml.Serializer(request), Xml.Serializer(response), true);

                return ProcessaConfirmarPedagioTAGResponse(response);
            }
        }

        /// <summary>
        /// Método responsável pela troca de placa na compra de vale-pedágio TAG.
        /// </summary>
        [Obsolete]
        public RetornoWSDrateVio TrocarPlacaCompraValePedagioTAG()
        {
            // The plate change reuses the shared steps; only the request builder, service method
            // and operation name differ.
            var ws = ObtemAutenticacaoRequest();
            var request = ObtemTrocaPlacaCompraValePedagioTAGRequest();

            using (var proxy = new BasicHttpBinding_FreteTMSService())
            {
                proxy.Url = Configuracao.UrlWebService;

                target.Target.SetSecurityProtocol();

                var response = proxy.TrocarPlacaCompraValePedagioTAG(ws, request);

                target.Target.SaveXml("TrocarPlacaCompraValePedagioTAG", "", Xml.Serializer(request), Xml.Serializer(response));

                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Target, Types.PEF.Enums.TipoProcessamento.Processar,
                    null, Xml.Serializer(request), Xml.Serializer(response), true);

                return ProcessaTrocarPlacaCompraValePedagioTAGResponse(response);
            }
        }

        /// <summary>
        /// Method responsible for searching for operation transport events.
        /// </summary>
        /// <returns>Method response.</returns>
        public RetornoWSDrateVio BuscarOperacaoTransporte()
        {
            // Unlike the Obsolete calls above, this search is current, and its processing also
            // updates the local PEF row.
            var ws = ObtemAutenticacaoRequest();
            var request = ObtemBuscaOperacaoTransporteRequest();

            using (var proxy = new BasicHttpBinding_FreteTMSService())
            {
                proxy.Url = Configuracao.UrlWebService;

                target.Target.SetSecurityProtocol();

                var response = proxy.BuscarOperacaoTransporte(ws, request);

                target.Target.SaveXml("BuscarOperacaoTransporte", "", Xml.Serializer(request), Xml.Serializer(response));

                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Target, Types.PEF.Enums.TipoProcessamento.Processar,
                    null, Xml.Serializer(request), Xml.Serializer(response), true);

                return ProcessaBuscarOperacaoTransporteResponse(response);
            }
        }

        /// <summary>
        /// Obtém o request do método BuscarOperacaoTransporte.
        /// </summary>
        /// <returns>Request do método BuscarOperacaoTransporte.</returns>
        private WS.PEF.TARGET2.BuscaOperacaoTransporteRequest ObtemBuscaOperacaoTransporteRequest()
        {   
            WS.PEF.TARGET2.BuscaOperacaoTransporteRequest request = new WS.PEF.TARGET2.BuscaOperacaoTransporteRequest();
            // A page size of 1 and page number 1 mean at most one operation comes back, which is
            // why processing reads only the first item.
            request.QuantidadeItensPorPagina = 1;
            request.NumeroPagina = 1;
            // The id can be null when none is known; the CIOT number on the next line is sent
            // either way.
            request.IdOperacao = this.ObtemIdOperacaoTransporte();
            // XmlSerializer writes a value-type member only when its Specified flag is true, so
            // the operation id is sent only when it has a value.
            request.IdOperacaoSpecified = request.IdOperacao.HasValue;
            request.CIOT = this.PEF.NumeroCIOT;

            // The paging values are plain numbers, so their flags are forced to true; otherwise
            // the page settings would be left out of the request.
            request.NumeroPaginaSpecified = true;
            request.QuantidadeItensPorPaginaSpecified = true;

            // The status filter is not assigned in this method, so its flag follows whatever value
            // the new request holds, and an empty status leaves the filter out.
            request.StatusOperacaoSpecified = request.StatusOperacao.HasValue;

            return request;
        }

        /// <summary>
        /// Processa o retorno do método BuscarOperacaoTransporte.
        /// </summary>
        /// <param name="retorno">Retorno do método.</param>
        /// <returns>Retorno objeto no padrão do DrateVio.Virtual.</returns>
        private RetornoWSDrateVio ProcessaBuscarOperacaoTransporteResponse(WS.PEF.TARGET2.ResultadoPaginadoOperacaoTransporteResponse retorno)
        {
            RetornoWSDrateVio retornoDrateVio = new RetornoWSDrateVio();
            retornoDrateVio.DataObject = retorno;

            if (retorno.Erro == null)
            {
                retornoDrateVio.Sucesso = true;

                // An empty Itens list leaves the wrapper as a success with no CIOT, no status and
                // no message, and the local record is not touched.
                if (retorno.Itens.Count() > 0)
                {
                    // Each field comes from the first item. With page size 1, that is the only
                    // item returned.
                    retornoDrateVio.NumeroCIOT = retorno.Itens.FirstOrDefault().CIOT;
                    retornoDrateVio.CodigoSituacaoAdministradora = retorno.Itens.FirstOrDefault().StatusOperacao;
                    // The administrator's status code is kept as it is in
                    // CodigoSituacaoAdministradora, and a translated code is stored in
                    // CodigoSituacaoDrateVio. Both go to the local record below.
                    retornoDrateVio.CodigoSituacaoDrateVio = target.Target.ConverteSituacaoTarget(retorno.Itens.FirstOrDefault().StatusOperacao);
                    // The operation id is converted to text because both the wrapper and the local
                    // record hold it as a string.
                    retornoDrateVio.IdViagemAdministradora = retorno.Itens.FirstOrDefault().IdOperacaoTransporte.ToString();
                    // On success the wrapper message is the item's own return message, not an
                    // error text.
                    retornoDrateVio.MensagemCompleta = retorno.Itens.FirstOrDefault().MensagemRetorno;

                    // The local record is read fresh by group, company and sequence, so the update
                    // starts from the stored row instead of the in-memory PEF.
                    var pagamentoEletronicoFrete = new BLL.PagamentoEletronicoFrete(Conexao);
                    var pef = pagamentoEletronicoFrete.Select(PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF);

                    // Only these four columns are changed; every other column keeps the value just
                    // read.
                    pef.NumeroCIOT = retornoDrateVio.NumeroCIOT;
                    pef.SituacaoAdministradora = retornoDrateVio.CodigoSituacaoAdministradora;
                    pef.Situacao = retornoDrateVio.CodigoSituacaoDrateVio;
                    pef.IDViagemAdministradora = retornoDrateVio.IdViagemAdministradora;

                    // The update runs outside any try, so a database error here reaches the caller
                    // even though the administrator answered without error.
                    new BLL.PagamentoEletronicoFrete(Conexao).Update(pef);
                }
            }
            else
            {
                retornoDrateVio.Sucesso = false;
                retornoDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.TipoProcessamento.Processar, String.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch
                {

                }
            }

            return retornoDrateVio;
        }
        /// <summary>
        /// Method responsible for searching the cards of a favored.
        /// </summary>
        /// <returns>Response object.</returns>
        public RetornoWSDrateVio ConsultarCartaoFavorecido(int pGrupo, int pEmpresa, int pAdministradoraPEF, string pCnpjCpfCodigo)
        {
            // When no PEF is loaded, a minimal one holding only group and company is created. The
            // error record below then uses whatever sequence that new object holds.
            PEF = PEF ?? new Types.PEF.PEF { Grupo = pGrupo, Empresa = pEmpresa };
            var ws = ObtemAutenticacaoRequest();
            // The card search request is built from pCnpjCpfCodigo alone; pAdministradoraPEF is
            // not read in this method.
            var request = ObtemBuscaCartoesRequest(pCnpjCpfCodigo);

            using (var proxy = new BasicHttpBinding_FreteTMSService())
            {
                proxy.Url = Configuracao.UrlWebService;
                target.Target.SetSecurityProtocol();
                // Unlike the other calls, the card search is neither saved as XML nor stored as a
                // payment file.
                var response = proxy.BuscarCartoesPortador(ws, request);
                // The response goes straight to processing, so a transport error propagates with
                // nothing saved.
                return ProcessaConsultarCartaoFavorecido(response);
            }
        }

        /// <summary>
        /// Entrega o retorno do método de consulta de favorecido.
        /// </summary>
        /// <param name="retorno">Retorno do método na administradora.</param>
        /// <returns>Retorno no padrão do DrateVio.Virtual.</returns>
        private RetornoWSDrateVio ProcessaConsultarCartaoFavorecido(WS.PEF.TARGET2.BuscarCartoesResponse retorno)
        {
            // Any cards found stay inside DataObject; the wrapper itself carries only success and,
            // on error, the message.
            RetornoWSDrateVio retornoDrateVio = new RetornoWSDrateVio();
            retornoDrateVio.DataObject = retorno;

            if (retorno.Erro == null)
            {
                retornoDrateVio.Sucesso = true;
            }
            else
            {
                retornoDrateVio.Sucesso = false;
                retornoDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
                    // This log entry depends on PEF, which the calling method guarantees is
                    // non-null, though possibly only the minimal object created there.
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.TipoProcessamento.Processar, String.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch
                {

                }
            }

            return retornoDrateVio;

        }

        /// <summary>
        /// Not supported by this administrator; always returns null.
        /// </summary>
        public RetornoWSDrateVio AssociarSubstituirCartao(int pGrupo, int pEmpresa, int pAdministradoraPEF, string pCnpjCpfCodigo, string pNumeroCartao)
        {
            // Callers must handle null here, since there is no RetornoWSDrateVio to check for
            // success.
            return null;
        }


        /// <summary>
        /// Method responsible for sending a transport operation to the AdministratorPEF.
        /// </summary>
        public RetornoWSDrateVio CadastrarAtualizarOperacaoTransporte()
        {
            // The header and request are built before the proxy, so a builder failure sends and
            // records nothing.
            var ws = ObtemAutenticacaoRequest();
            var request = ObtemCadastrarAtualizarOperacaoTransporteRequest(1);
            // The response is declared outside the using block so it is still available after the
            // proxy is disposed. Saving and recording therefore happen after the proxy is closed.
            OperacaoTransporteResponse response = null;

            using (var proxy = new BasicHttpBinding_FreteTMSService())
            {
                proxy.Url = Configuracao.UrlWebService;

                target.Target.SetSecurityProtocol();

                // If this call throws, the method exits before the XML and the stored record are
                // written.
                response = proxy.CadastrarAtualizarOperacaoTransporte(ws, request);
            }

            target.Target.SaveXml("CadastrarAtualizarOperacaoTransporte", "", Xml.Serializer(request), Xml.Serializer(response));

            // This record is tagged WSProcessarOperacaoTransporte instead of Processar, which
            // keeps operation registrations apart from the route, toll and search records.
            PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Target, Types.PEF.Enums.TipoProcessamento.WSProcessarOperacaoTransporte,
               null, Xml.Serializer(request), Xml.Serializer(response), true);

            // The response is handled by its own processor, called last, after both the XML copy
            // and the stored record exist.
            return ProcessaCadastrarAtualizarOperacaoTransporteResponse(response);
        }

        #endregion
    }
}
