/*
 * Imports refuelling records for an integration over a date range through the SemPararCombustivel
 * web service client. The call order is fixed: first authenticate with the integration's user,
 * password and numeric token. Then query fleet usage for the period and plate, using the
 * identification the authentication returned. Then request the details of each usage and store
 * them through the BLL's GravarAbastecimento. Each query and detail exchange is written out as XML
 * before its result is checked. Errors from authentication or from the usage query become
 * exceptions, while a detail that reports an error is skipped.
 */
using DrateVio.Virtual.Services.WS.FleetCor;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Integracao;
using System;
using System.Net;
using System.Linq;

namespace DrateVio.Virtual.Services.FleetCor
{
    public class FleetCor
    {
        public void ConsultarAbastecimentos(PelvivioConnection pConexao, CadastroIntegracao integracao, DateTime dataInicial, DateTime dataFinal)
        {
            // Delegates with an empty plate string, so the request always carries a plate value.
            ConsultarAbastecimentos(pConexao, integracao, dataInicial, dataFinal, "");
        }
        public void ConsultarAbastecimentos(PelvivioConnection pConexao, CadastroIntegracao integracao, DateTime dataInicial, DateTime dataFinal, string placaVeiculo)
        {
            DrateVio.Virtual.BLL.Integracao.URL bllUrl = new DrateVio.Virtual.BLL.Integracao.URL(pConexao);
            var url = bllUrl.SelectByCadastroIntegracao((int)integracao.id);
            // Checked before any network call, so a missing URL fails at once with the integration
            // id in the message.
            if ((url == null) || (string.IsNullOrEmpty(url.Url)))
            {
                throw new Exception(string.Format("A URL da integração {0}, não foi informada.", integracao.id));
            }

            // The client is disposed when the block ends, including when an exception is thrown
            // part way through.
            using (SemPararCombustivel SemPararCombustivel = new SemPararCombustivel())
            {
                SemPararCombustivel.Url = url.Url;
                // The same user and password are sent twice: as HTTP credentials and inside the
                // authentication request.
                SemPararCombustivel.Credentials = new NetworkCredential(integracao.Usuario, integracao.Senha);

                AutenticarClienteRequestType autenticarClienteRequestType = new AutenticarClienteRequestType();
                // The token must be decimal integer text; null or non-numeric text throws before
                // any request is made.
                autenticarClienteRequestType.IdCliente = int.Parse(integracao.token);
                autenticarClienteRequestType.UsuarioIntegracao = integracao.Usuario;
                autenticarClienteRequestType.SenhaIntegracao = integracao.Senha;

                AutenticarClienteResponseType autenticarClienteResponse = SemPararCombustivel.AutenticarCliente(autenticarClienteRequestType);

                // On an authentication error, nothing is queried or stored.
                if (autenticarClienteResponse.RetornoMensagem.Excecao != null)
                {
                    throw new System.Exception(autenticarClienteResponse.RetornoMensagem.Excecao.MensagemExcecao);
                }

                // The identification returned by authentication goes into every later request,
                // which is why authentication has to come first.
                var consultarUtilizacaoFrotaRequestType = ObtemConsultaAbastecimentosRequestType(autenticarClienteResponse.RetornoMensagem.IdentificacaoIntegracao, dataInicial, dataFinal, placaVeiculo);

                ConsultarUtilizacaoFrotaResponseType response = SemPararCombustivel.ConsultarUtilizacaoFrota(consultarUtilizacaoFrotaRequestType);

                // Saved before the error check, so a failed query still leaves its request and
                // response on record.
                Virtual.Util.Helpers.Xml.SaveXml("ConsultarAbastecimentos", "", "ConsultarAbastecimentos", "FleetCor", Virtual.Util.Helpers.Xml.Serializer(consultarUtilizacaoFrotaRequestType), Virtual.Util.Helpers.Xml.Serializer(response));

                if (response.RetornoMensagem.Excecao != null)
                {
                    throw new System.Exception(string.Format("Erro ao Consultar Abastecimentos FleetCor {0}.", response.RetornoMensagem.Excecao.MensagemExcecao));
                }
                else if (response.ListaUtilizacaoFrota != null && response.ListaUtilizacaoFrota.Count() > 0)
                {
                    // A null or empty list skips this loop, and the method ends with nothing
                    // stored.
                    foreach (ListaUtilizacaoFrotaType utilizacaoFrota in response.ListaUtilizacaoFrota)
                    {
                        DetalharUtilizacaoFrotaRequestType detalharUtilizacaoFrotaRequestType = new DetalharUtilizacaoFrotaRequestType();

                        detalharUtilizacaoFrotaRequestType.CodigoProduto = utilizacaoFrota.CodigoProduto;
                        detalharUtilizacaoFrotaRequestType.CodigoProdutoSpecified = utilizacaoFrota.CodigoProdutoSpecified;
                        // Product, operation and usage type come from the list item, and the
                        // client id and identification come from authentication. The product's
                        // Specified flag copies the list item's own flag, while the client flag is
                        // always set so the id is sent.
                        detalharUtilizacaoFrotaRequestType.IdClienteResponsavel = autenticarClienteResponse.RetornoMensagem.IdentificacaoIntegracao.IdCliente;
                        detalharUtilizacaoFrotaRequestType.IdClienteResponsavelSpecified = true;
                        detalharUtilizacaoFrotaRequestType.IdentificacaoIntegracao = autenticarClienteResponse.RetornoMensagem.IdentificacaoIntegracao;
                        detalharUtilizacaoFrotaRequestType.IdOperacao = utilizacaoFrota.IdOperacao;
                        detalharUtilizacaoFrotaRequestType.TipoUtilizacao = utilizacaoFrota.TipoUtilizacao;

                        DetalharUtilizacaoFrotaResponseType detalharUtilizacaoFrotaResponseType = SemPararCombustivel.DetalharUtilizacaoFrota(detalharUtilizacaoFrotaRequestType);

                        Virtual.Util.Helpers.Xml.SaveXml("DetalharUtilizacaoFrota", "", "DetalharUtilizacaoFrota", "FleetCor", Virtual.Util.Helpers.Xml.Serializer(detalharUtilizacaoFrotaRequestType), Virtual.Util.Helpers.Xml.Serializer(detalharUtilizacaoFrotaResponseType));

                        // A detail that reports an error is skipped and the loop goes on. An
                        // exception thrown by the call itself leaves the loop and the method, and
                        // items stored before it stay stored.
                        if (detalharUtilizacaoFrotaResponseType.RetornoMensagem.Excecao == null)
                        {
                            // A new BLL is created for each usage item, on the same connection.
                            // Driver CPF and card number come from the list item; every other
                            // stored value comes from the detail answer.
                            DrateVio.Virtual.BLL.FleetCor.FleetCor bllFleetCorAbastecimento = new DrateVio.Virtual.BLL.FleetCor.FleetCor(pConexao);

                            //Chama metodo de gravação do abastecimento 
                            bllFleetCorAbastecimento.GravarAbastecimento(detalharUtilizacaoFrotaResponseType.CodigoProduto,
                                                                         detalharUtilizacaoFrotaResponseType.DadosPosto.CNPJPostoGoodCard,
                                                                         detalharUtilizacaoFrotaResponseType.DadosPosto.DataSituacao,
                                                                         utilizacaoFrota.CPFMotorista,
                                                                         detalharUtilizacaoFrotaResponseType.DataOperacao,
                                                                         detalharUtilizacaoFrotaResponseType.DescricaoProduto,
                                                                         detalharUtilizacaoFrotaResponseType.HodometroAnterior,
                                                                         detalharUtilizacaoFrotaResponseType.HodometroInformado,
                                                                         detalharUtilizacaoFrotaResponseType.IdOperacao,
                                                                         detalharUtilizacaoFrotaResponseType.NomeProduto,
                                                                         utilizacaoFrota.NumeroCartao,
                                                                         detalharUtilizacaoFrotaResponseType.PlacaVeiculo,
                                                                         detalharUtilizacaoFrotaResponseType.PrecoLitro,
                                                                         detalharUtilizacaoFrotaResponseType.QtdeLitros,
                                                                         detalharUtilizacaoFrotaResponseType.ValorOperacao);

                        }
                    }

                }

            }
        }
        /// <summary>
        /// Builds the usage query for the period and plate. The transaction and usage type codes
        /// "APR" and "ABT" are fixed, so every query asks for the same kinds of records.
        /// </summary>
        private ConsultarUtilizacaoFrotaRequestType ObtemConsultaAbastecimentosRequestType(IdentificacaoIntegracaoType identificacaoIntegracaoType, DateTime dataInicial, DateTime dataFinal, string placaVeiculo)
        {
            // IdClienteResponsavelSpecified must be true for the client id to be sent, because a
            // value field whose Specified flag is false is left out of the serialized request.
            ConsultarUtilizacaoFrotaRequestType consultarUtilizacaoFrotaRequestType = new ConsultarUtilizacaoFrotaRequestType
            {
                IdentificacaoIntegracao = identificacaoIntegracaoType,
                IdClienteResponsavel = identificacaoIntegracaoType.IdCliente,


                PeriodoUtilizacao = new PeriodoType
                {
                    DataInicio = dataInicial,
                    DataFim = dataFinal
                },
                PlacaVeiculo = placaVeiculo,
                TipoTransacao = "APR",
                TipoUtilizacao = "ABT",
                IdClienteResponsavelSpecified = true
            };
            return consultarUtilizacaoFrotaRequestType;
        }
    }
}
