/*
 * Queries the Repom toll-voucher service for a route's toll value and stores the outcome against a
 * vale pedágio record identified by group, company, branch, unit, sequence differentiator and
 * sequence. RouteByRouteCode loads that record and then drives a Repom administrator client
 * through configuration, token, automatic route request and the Route/ByRouteCode GET, in that
 * order, because each step needs state the previous one left on the client.
 * ProcessarRetornoRouteByRouteCode turns the raw JSON reply into a single ok or error message plus
 * a pt-BR formatted toll total. The result is recorded in the file table, saved to disk, and on
 * success written back to the ValePedagio record.
 */
using System;
using System.Linq;
using System.Data;
using System.Web;
using System.Net.NetworkInformation;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Structs;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Types.IntegracaoValePedagio;
using DrateVio.Virtual.OpenAccess;
using System.Web.Script.Serialization;

namespace DrateVio.Virtual.Services.IntegracaoValePedagio
{
    /// <summary>
    /// Classe para processar as necessidades do servico de Vale Pedágio.
    /// </summary>
    public class Repom : DrateVio.Virtual.OpenAccess.BaseObject
    {
        /// <summary>
        /// Connection passed to every BLL call and used for error logging in RouteByRouteCode.
        /// </summary>
        PelvivioConnection pelvivioConnection;
        /// <summary>
        /// Group and company from the constructor; RouteByRouteCode uses these, not its own
        /// parameters, to load the client configuration.
        /// </summary>
        int grupo;
        int empresa;
        int Filial;
        int Unidade;
        int DiferenciadorSequencia;
        /// <summary>
        /// Written to the file record as its text identifier by RouteByRouteCode, instead of the
        /// pSequencia parameter.
        /// </summary>
        int Sequencia;
        /// <summary>
        /// Copied from the client after each call and overwritten on the next, so they hold only
        /// the latest run's values.
        /// </summary>
        string tokenAutenticacao;
        string codigoExternoRota;
        string codigoExternoRoteiro;

        ProxySettings proxy;
        /// <summary>
        /// Taken from the client after configuration is loaded; its UrlWebService is the base
        /// address for the route query.
        /// </summary>
        ConfiguracaoIntegracaoAdministradora Configuracao;

        /// <summary>
        /// Responsavel por salvar os XMLs
        /// </summary>
        private void SaveXml(string pContext, string pComplementoNome, string pJsonEnvio, string pJsonRetorno)
        {
            // Directory layout comes from year/month plus the service, partner and context names,
            // so each call context gets its own folder.
            FileSystemHelper fileSystemHelper = new FileSystemHelper()
            {
                DirectoryStyle = DirectoryStyle.YearMonth,
                ServiceName = "ValePedagio",
                PartnerName = "Repom",
                PartnerServiceName = pContext.ToString(),
            };
            fileSystemHelper.SaveXml(pComplementoNome, pJsonEnvio, pJsonRetorno);
            fileSystemHelper.Dispose();
        }

        /// <summary>
        /// Método responsável por processar o retorno do método RouteByRouteCode.
        /// </summary>
        /// <param name="pRetornoWS">Retorno do webservice da consulta da rota.</param>
        /// <returns>RetornoWSAdministradora</returns>
        private RetornoWSAdministradora ProcessarRetornoRouteByRouteCode(
            DrateVio.Virtual.Services.PEF.Administradoras.Repom.retornoWSRepom pRetornoWS
            )
        {
            RetornoWSAdministradora retWS = new RetornoWSAdministradora(Adiministradora.Repom);
            MensagemRetorno msg = new MensagemRetorno();

            // Only an error with no body aborts; an error that still carries a JSON body falls
            // through so the service's own messages can be reported.
            if (pRetornoWS.erro && string.IsNullOrEmpty(pRetornoWS.jsonRetorno))
            {
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);
            }

            DrateVio.Virtual.Types.PEF.Repom.retRouteByRouteCode _returno = null;
            try
            {
                // Parse failures are swallowed on purpose, leaving _returno null, which the next
                // branch reports together with the raw body.
                _returno = new JavaScriptSerializer().Deserialize<DrateVio.Virtual.Types.PEF.Repom.retRouteByRouteCode>(pRetornoWS.jsonRetorno);
            }
            catch
            {}

            if (_returno == null)
            {
                msg.Tipo = TipoMensagemRetorno.Erro;
                msg.Descricao = string.Format("Message: Ocorreu um erro ao efetuar a consulta da rota; RetornoWS {0}.", pRetornoWS.jsonRetorno);
            }
            else if (_returno.Response.StatusCode == 200 || _returno.Response.StatusCode == 201)
            {
                msg.Tipo = TipoMensagemRetorno.Ok;
                msg.Descricao = _returno.Response.Message;
                // Defaults to "0" so the later pt-BR Convert.ToDecimal in RouteByRouteCode still
                // succeeds when no route result is returned.
                retWS.PedagioValor = "0";
                if (_returno.Result.Count() > 0)
                {
                    // Adds TotalVPRValue over every route result. For example, 10.50 and 4.25 sum
                    // to 14.75, which the pt-BR culture writes as "14,75" and RouteByRouteCode
                    // reads back with the same culture.
                    decimal? val = _returno.Result.Sum(x => x.TotalVPRValue);
                    if (val != null)
                    {
                        retWS.PedagioValor = val.Value.ToString(new System.Globalization.CultureInfo("pt-BR"));
                    }
                }
            }
            else
            {
                // Any other status is an error, described by the service message or a fixed
                // fallback, plus every listed error message on its own line.
                msg.Tipo = TipoMensagemRetorno.Erro;
                if (!string.IsNullOrEmpty(_returno.Response.Message))
                {
                    msg.Descricao = _returno.Response.Message;
                }
                else
                {
                    msg.Descricao = "Message: Ocorreu um erro ao efetuar a consulta da rota.";

                }
                string Erros = "";
                if (_returno.Errors != null)
                {
                    if (_returno.Errors.Count() > 0)
                    {
                        _returno.Errors.ForEach(x => Erros += System.Environment.NewLine + x.Message);
                    }
                }
                if (!string.IsNullOrEmpty(Erros))
                {
                    msg.Descricao += System.Environment.NewLine + "Erro: " + Erros;
                }
            }

            // Exactly one message is added on every path that returns, which RouteByRouteCode
            // relies on when it checks the first message.
            retWS.Mensagens.Add(msg);
            retWS.ArquivoEnvio = pRetornoWS.jsonEnvio;
            retWS.ArquivoRetorno = pRetornoWS.jsonRetorno;
            retWS.TagRetorno = null;
            return retWS;
        }

        /// <summary>
        /// Construtor para Gravar Arquivo.
        /// </summary>
        public Repom(
            PelvivioConnection pConexao,
            int pGrupo, int pEmpresa,
            int pFilial, int pUnidade,
            int pDiferenciadorSequencia, int pSequencia)
        {
            // Stores the record keys and connection; RouteByRouteCode receives its own keys but
            // still reads grupo, empresa and Sequencia from here.
            this.grupo = pGrupo;
            this.empresa = pEmpresa;
            this.Filial = pFilial;
            this.Unidade = pUnidade;
            this.DiferenciadorSequencia = pDiferenciadorSequencia;
            this.Sequencia = pSequencia;
            this.pelvivioConnection = pConexao;
        }

        /// <summary>
        /// Método responsável por consultar o valor do pedágio da rota de um vale pedágio.
        /// </summary>
        /// <param name="pGrupo">Código do grupo.</param>
        /// <param name="pEmpresa">Código da empresa.</param>
        /// <returns>RetornoValePedagio com o resultado do processamento.</returns>
        public RetornoValePedagio RouteByRouteCode(
            int pGrupo, int pEmpresa,
            int pFilial, int pUnidade,
            int pDiferenciadorSequencia, int pSequencia)
        {
            // Variaveis que serao retornadas no metodo
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            // Keys are copied in first so the caller can match the result to its record even when
            // processing fails.
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;

            try
            {
                // An error loading the record becomes an exception, turned into a failed result by
                // the catch at the end.
                var _vp = BLL.ValePedagio.SelectValePedagio(pelvivioConnection, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (_vp.Erro)
                {
                    throw new Exception(string.Format("{0}", _vp.Mensagem));
                }

                RetornoWSAdministradora rec = null;

                // The client is disposed when the block ends; configuration, token and route codes
                // live on it and are read back after each step.
                using (DrateVio.Virtual.Services.PEF.Administradoras.Repom _servicoClient = new PEF.Administradoras.Repom(this.pelvivioConnection, pGrupo, pEmpresa))
                {
                    _servicoClient.CarregarConfiguracao(this.grupo, this.empresa);
                    this.Configuracao = _servicoClient.Configuracao;

                    // Token
                    DrateVio.Virtual.Types.PEF.RetornoWSDrateVio retornoRouteByRouteCode = _servicoClient.Token(pGrupo, pEmpresa);
                    // A token failure returns at once with the client's message, so nothing is
                    // recorded or saved and CodigoSituacaoDrateVio is left unset.
                    if (retornoRouteByRouteCode.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.Nao)
                    {
                        retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Nao;
                        retornoWSDrateVio.MensagemCompleta = retornoRouteByRouteCode.MensagemCompleta;
                        return retornoWSDrateVio;
                    }

                    tokenAutenticacao = _servicoClient.tokenAutenticacao;

                    // Trajeto is cast to int for the route request, so a missing value is rejected
                    // first.
                    if (_vp.Trajeto == null)
                    {
                        throw new Exception(string.Format("Processo Abortado! Não foi possível definir o código do trajeto."));
                    }

                    // RouteRequestAutomatic
                    DrateVio.Virtual.Types.PEF.RetornoWSDrateVio r = _servicoClient.RouteRequestAutomatic((int)_vp.Grupo, (int)_vp.Empresa, (int)_vp.Filial, (int)_vp.Trajeto);
                    if (r.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.Nao)
                    {
                        retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Nao;
                        retornoWSDrateVio.MensagemCompleta = r.MensagemCompleta;
                        return retornoWSDrateVio;
                    }
                    codigoExternoRota = _servicoClient.codigoExternoRota;
                    codigoExternoRoteiro = _servicoClient.codigoExternoRoteiro;

                    // Aborts only when both external codes are empty; one present is enough to
                    // continue.
                    if (string.IsNullOrEmpty(codigoExternoRota) && string.IsNullOrEmpty(codigoExternoRoteiro))
                    {
                        throw new Exception(string.Format("Processo Abortado! Não foi possível definir o código externo do trajeto."));
                    }

                    // The axle count is part of the query path, so null or zero stops processing.
                    if (_vp.QtdTotalEixos == null || _vp.QtdTotalEixos == 0)
                    {
                        throw new Exception(string.Format("Processo Abortado! Não foi possível definir a quantidade total de Eixos do veículo."));

                    }


                    // RouteByRouteCode
                    string jsonEnvio = string.Format("{0}/{1}/{2}", codigoExternoRoteiro, codigoExternoRota, _vp.QtdTotalEixos.ToString());

                    DrateVio.Virtual.Services.PEF.Administradoras.Repom.retornoWSRepom retornoWSRepom;

                    retornoWSRepom = _servicoClient.TransmitirRepom(DrateVio.Virtual.Services.PEF.Administradoras.Repom.enumTipoWS.GET, jsonEnvio, "Route/ByRouteCode", tokenAutenticacao, Configuracao.UrlWebService);

                    // May throw when the transmission failed with no body; otherwise it always
                    // returns a result carrying one message.
                    rec = this.ProcessarRetornoRouteByRouteCode(retornoWSRepom);
                }

                //
                // Gravar o arquivo
                //
                DrateVio.Virtual.BLL.ValePedagio_Arquivo.Gravar(
                    this.pelvivioConnection,
                    pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                    rec.AdministradoraPEF,
                    Virtual.Types.IntegracaoValePedagio.Enums.TipoProcessamento.ProcessarPedidoRota,
                    this.Sequencia.ToString(),
                    (rec.Mensagens != null && rec.Mensagens.Where(x => x.Tipo == TipoMensagemRetorno.Erro).Count() > 0) ? 99 : 0,
                    rec.MensagemCompleta,
                    rec.ArquivoEnvio,
                    rec.ArquivoRetorno,
                    true
                );

                // Salvar XML
                SaveXml("RouteByRouteCode", pSequencia.ToString(), (string)rec.ArquivoEnvio, (string)rec.ArquivoRetorno);

                // Success is decided by the single message that ProcessarRetornoRouteByRouteCode
                // added.
                if (rec.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Ok)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sim;

                    // Gerar ou atualizar o registro na tabela ValePedagio.
                    Types.IntegracaoValePedagio.RetornoValePedagioProcessarTransmitir retornoValePedagioProcessarTransmitir =
                        BLL.ValePedagio.ValePedagioProcessarTransmitir(
                            this.pelvivioConnection,
                            pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                            Types.IntegracaoValePedagio.Enums.TipoProcessamento.ProcessarPedidoRota,
                            null,
                            BLL.Generico.DataHoraServidor(this.pelvivioConnection),
                            null, null, null,
                            Convert.ToDecimal(rec.PedagioValor, new System.Globalization.CultureInfo("pt-BR")),
                            null, null
                        );
                    // A failed update is logged and thrown; the catch then resets SituacaoEnvio to
                    // Nao even though it was set to Sim just above.
                    if (retornoValePedagioProcessarTransmitir.erro)
                    {
                        string cMensagem = string.Format("Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {0}.", retornoValePedagioProcessarTransmitir.mensagem);
                        LogProvider.LogAtual.AddMensagem(cMensagem, TipoMensagemLog.Erro);
                        throw new Exception(cMensagem);
                    }
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Nao;
                }

                // Message descriptions are appended with no separator between them.
                rec.Mensagens.ForEach(x =>
                {
                    retornoWSDrateVio.MensagemCompleta += x.Descricao;
                });
                retornoWSDrateVio.IdViagemAdministradora = rec.IdViagemAdministradora;

                retornoWSDrateVio.ValorPedagio = rec.PedagioValor;
            }
            catch (Exception ex)
            {
                //Define que o preocesso apresentou algum erro.
                retornoWSDrateVio.SituacaoEnvio = Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Nao;
                // Code 1 marks only this exception path; the early returns after token or route
                // request failures leave it untouched.
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;


                // The error goes to the console and, with its stack trace, to the connection's
                // log.
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            // Exceptions raised inside the try all end up here as a failed result instead of
            // reaching the caller.
            return retornoWSDrateVio;
        }
    }
}
