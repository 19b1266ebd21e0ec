/*
 * Part of the Target class that makes single calls to a SOAP client of type
 * BasicHttpBinding_FreteTMSService: settlement details, ANTT status checks for a carrier and for a
 * carrier company, document issue, access tokens, and one-off card and fuel payments. Each public
 * method builds credentials with ObtemAutenticacaoRequest and then a request object, points the
 * client at the configured URL, and sets the security protocol. It then makes the call, stores
 * both messages through SaveXml and PagamentoEletronicoFrete_Arquivo.Gravar, and hands the reply
 * to its matching Processa…Response converter. Every step reads the shared Conexao, PEF and
 * Configuracao members, so these must be set before any method runs.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.TARGET2;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System;

namespace DrateVio.Virtual.Services.PEF.Administradoras.Target.Versao2
{
    public partial class Target : ITarget
    {
        #region Métodos

        /// <summary>
        /// Turns a CalculoValorTabelaFreteResponse into a RetornoWSDrateVio in the same way as the
        /// converters below. Sucesso is true only when Erro is null, and the raw reply is kept in
        /// DataObject either way. The argument must not be null, because Erro is read at once.
        /// </summary>
        private RetornoWSDrateVio ProcessaCalcularValorTabelaFreteResponse(CalculoValorTabelaFreteResponse retorno)
        {
            RetornoWSDrateVio retornoDrateVio = new RetornoWSDrateVio();

            retornoDrateVio.DataObject = retorno;

            if (retorno.Erro == null)
            {
                retornoDrateVio.Sucesso = true;
            }
            else
            {
                retornoDrateVio.Sucesso = false;
                // Only the service's own MensagemErro is copied. A reply with Erro set but an
                // empty message still counts as a failure.
                retornoDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;

                // The empty catch makes a failed database write drop the log entry. The caller
                // still gets the failure result instead of an exception.
                try
                {
                    // The entry is keyed by the PEF's Grupo, Empresa and SequenciaPEF and stored
                    // with TipoProcessamento.Nenhum.
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.TipoProcessamento.Nenhum, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch { }
            }

            return retornoDrateVio;
        }

        /// <summary>
        /// The pattern below is the same for every operation. It builds the authentication and the
        /// request, calls the service at the configured URL, archives both messages, and then
        /// converts the reply into RetornoWSDrateVio. The using block disposes the client even when
        /// the call throws.
        /// </summary>
        public RetornoWSDrateVio ObterDetalhesQuitacao()
        {
            AutenticacaoRequest autenticacaoRequest = ObtemAutenticacaoRequest();
            ObterDetalhesQuitacaoRequest trDetalhesQuitacao = ObtemObterDetalhesQuitacaoRequest();

            using (BasicHttpBinding_FreteTMSService wsTarget = new BasicHttpBinding_FreteTMSService())
            {
                // Configuracao must be a ConfiguracaoIntegracao, or the cast throws
                // InvalidCastException before any request is sent.
                wsTarget.Url = ((ConfiguracaoIntegracao)Configuracao).UrlWebService;
                // Runs before the call so the protocol setting is in place when the client opens
                // its connection.
                Administradoras.Target.Target.SetSecurityProtocol();

                // If this call throws, nothing is saved or archived. The exception leaves the
                // method after the client is disposed.
                var retornoWS = wsTarget.ObterDetalhesQuitacao(autenticacaoRequest, trDetalhesQuitacao);

                // The messages are stored before the reply is converted, so replies that carry an
                // Erro are archived too.
                Administradoras.Target.Target.SaveXml("ObterDetalhesQuitacao", "", Xml.Serializer(trDetalhesQuitacao), Xml.Serializer(retornoWS));

                // Read calls like this one are archived with TipoProcessamento.Nenhum. The payment
                // calls below use Autorizacao instead.
                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Ticket_Log, Types.PEF.Enums.TipoProcessamento.Nenhum, null, Xml.Serializer(trDetalhesQuitacao), Xml.Serializer(retornoWS), true);
                return ProcessaObterDetalhesQuitacaoResponse(retornoWS);
            }
        }

        /// <summary>
        /// Kept in DataObject, the settlement reply reaches the caller unchanged. Sucesso only
        /// reports whether the service set Erro.
        /// </summary>
        private RetornoWSDrateVio ProcessaObterDetalhesQuitacaoResponse(DetalhesQuitacaoResponse retorno)
        {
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

                // A failure to save the error text is ignored, so the caller still gets the failed
                // RetornoWSDrateVio.
                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.TipoProcessamento.Nenhum, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch { }
            }

            return retornoDrateVio;
        }

        /// <summary>
        /// Follows the same build, call, store and convert order as ObterDetalhesQuitacao, using
        /// the ANTT carrier-status operation.
        /// </summary>
        public RetornoWSDrateVio ConsultarSituacaoTransportadorANTT()
        {
            AutenticacaoRequest autenticacaoRequest = ObtemAutenticacaoRequest();
            ConsultaSituacaoTransportadorAnttRequest trConsultaSituacaoTransportadorAntt = ObtemConsultaSituacaoTransportadorAnttRequest();

            using (BasicHttpBinding_FreteTMSService wsTarget = new BasicHttpBinding_FreteTMSService())
            {
                wsTarget.Url = ((ConfiguracaoIntegracao)Configuracao).UrlWebService;
                Administradoras.Target.Target.SetSecurityProtocol();

                // A transport or SOAP fault throws here, before anything is stored.
                var retornoWS = wsTarget.ConsultarSituacaoTransportadorAntt(autenticacaoRequest, trConsultaSituacaoTransportadorAntt);

                Administradoras.Target.Target.SaveXml("ConsultarSituacaoTransportadorANTT", "", Xml.Serializer(trConsultaSituacaoTransportadorAntt), Xml.Serializer(retornoWS));

                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Ticket_Log, Types.PEF.Enums.TipoProcessamento.Nenhum, null, Xml.Serializer(trConsultaSituacaoTransportadorAntt), Xml.Serializer(retornoWS), true);
                return ProcessaConsultarSituacaoTransportadorAnttResponse(retornoWS);
            }
        }

        /// <summary>
        /// Success means only that the reply's Erro is null. Whatever status the reply itself
        /// reports is left inside DataObject for the caller to read.
        /// </summary>
        private RetornoWSDrateVio ProcessaConsultarSituacaoTransportadorAnttResponse(ConsultaSituacaoTransportadorAnttResponse retorno)
        {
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
                    // Write errors are swallowed, so error logging never replaces the failure
                    // result.
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.TipoProcessamento.Nenhum, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch { }
            }

            return retornoDrateVio;
        }

        /// <summary>
        /// Sends the request from ObtemEmissaoDocumentoRequest and archives it as a read-type step
        /// (TipoProcessamento.Nenhum).
        /// </summary>
        public RetornoWSDrateVio EmitirDocumento()
        {
            AutenticacaoRequest autenticacaoRequest = ObtemAutenticacaoRequest();
            EmissaoDocumentoRequest trEmissaoDocumento = ObtemEmissaoDocumentoRequest();

            using (BasicHttpBinding_FreteTMSService wsTarget = new BasicHttpBinding_FreteTMSService())
            {
                wsTarget.Url = ((ConfiguracaoIntegracao)Configuracao).UrlWebService;
                Administradoras.Target.Target.SetSecurityProtocol();

                var retornoWS = wsTarget.EmitirDocumento(autenticacaoRequest, trEmissaoDocumento);

                Administradoras.Target.Target.SaveXml("EmitirDocumento", "", Xml.Serializer(trEmissaoDocumento), Xml.Serializer(retornoWS));

                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Ticket_Log, Types.PEF.Enums.TipoProcessamento.Nenhum, null, Xml.Serializer(trEmissaoDocumento), Xml.Serializer(retornoWS), true);
                return ProcessaEmitirDocumentoResponse(retornoWS);
            }
        }

        /// <summary>
        /// Erro decides Sucesso. Details of the issued document stay in the raw reply in
        /// DataObject.
        /// </summary>
        private RetornoWSDrateVio ProcessaEmitirDocumentoResponse(EmissaoDocumentoResponse retorno)
        {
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
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.TipoProcessamento.Nenhum, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch { }
            }

            return retornoDrateVio;
        }

        /// <summary>
        /// Sends only the credentials, because this operation takes no request body.
        /// </summary>
        public RetornoWSDrateVio GerarTokenParaAcesso()
        {
            AutenticacaoRequest autenticacaoRequest = ObtemAutenticacaoRequest();

            using (BasicHttpBinding_FreteTMSService wsTarget = new BasicHttpBinding_FreteTMSService())
            {
                wsTarget.Url = ((ConfiguracaoIntegracao)Configuracao).UrlWebService;
                Administradoras.Target.Target.SetSecurityProtocol();

                var retornoWS = wsTarget.GerarTokenParaAcesso(autenticacaoRequest);

                // The request XML argument is null because there is no request object to
                // serialize. Only the reply is stored.
                Administradoras.Target.Target.SaveXml("EmitirDocumento", "", null, Xml.Serializer(retornoWS));

                // The request-message argument is null here as well, so the archived record holds
                // only the reply.
                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Ticket_Log, Types.PEF.Enums.TipoProcessamento.Nenhum, null, null, Xml.Serializer(retornoWS), true);
                return ProcessaGerarTokenParaAcessoResponse(retornoWS);
            }
        }

        /// <summary>
        /// When Erro is null the call succeeds, and the token must be read from the reply in
        /// DataObject.
        /// </summary>
        private RetornoWSDrateVio ProcessaGerarTokenParaAcessoResponse(GeraTokenParaAcessoResponse retorno)
        {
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
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.TipoProcessamento.Nenhum, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch { }
            }

            return retornoDrateVio;
        }

        /// <summary>
        /// The comentario text is passed straight into the request. Card checks happen while the
        /// request is built, so a rejected card throws before any connection is opened and nothing
        /// is archived.
        /// </summary>
        public RetornoWSDrateVio RealizarPagamentoAvulsoCartao(string comentario)
        {
            AutenticacaoRequest autenticacaoRequest = ObtemAutenticacaoRequest();
            PagamentoAvulsoCartaoRequest trPagamentoAvulsoCartao = ObtemPagamentoAvulsoCartaoRequest(comentario);

            using (BasicHttpBinding_FreteTMSService wsTarget = new BasicHttpBinding_FreteTMSService())
            {
                wsTarget.Url = ((ConfiguracaoIntegracao)Configuracao).UrlWebService;
                Administradoras.Target.Target.SetSecurityProtocol();

                var retornoWS = wsTarget.RealizarPagamentoAvulsoCartao(autenticacaoRequest, trPagamentoAvulsoCartao);

                Administradoras.Target.Target.SaveXml("RealizarPagamentoAvulsoCartao", "", Xml.Serializer(trPagamentoAvulsoCartao), Xml.Serializer(retornoWS));

                // This is archived with TipoProcessamento.Autorizacao, which marks it as a payment
                // step rather than a query.
                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Ticket_Log, Types.PEF.Enums.TipoProcessamento.Autorizacao, null, Xml.Serializer(trPagamentoAvulsoCartao), Xml.Serializer(retornoWS), true);
                return ProcessaRealizarPagamentoAvulsoCartaoResponse(retornoWS);
            }
        }

        /// <summary>
        /// Checks the advance card with VerificarCartao before building anything and throws its
        /// MensagemCompleta if the check fails. The amount is the PEF's ValorTotalFrete. Three
        /// identifiers share one composite key: with Grupo 1, Empresa 5 and SequenciaPEF 120,
        /// IdIntegrador, ItemFinanceiro and NumeroDocumentoEmbarque all become "1-5-120".
        /// </summary>
        private PagamentoAvulsoCartaoRequest ObtemPagamentoAvulsoCartaoRequest(string comentario)
        {
            var cartao = VerificarCartao(PEF.InformacoesAdiantamentoFrete.NumeroCartao, PEF.FavorecidoAdiantamento.Codigo);
            if (!cartao.Sucesso)
                throw new Exception(cartao.MensagemCompleta);

            var trPagamentoAvulsoCartao = new PagamentoAvulsoCartaoRequest()
            {
                NumeroCartao = PEF.InformacoesAdiantamentoFrete.NumeroCartao,
                Valor = PEF.ValorTotalFrete,
                Comentario = comentario,
                IdCentroDeCusto = null,
                NSU = null,
                IdIntegrador = string.Format("{0}-{1}-{2}", PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF),
                ItemFinanceiro = string.Format("{0}-{1}-{2}", PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF),
                ProcessarManualmente = false,
                NumeroDocumentoEmbarque = string.Format("{0}-{1}-{2}", PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF),
                Placa = PEF.PlacaVeiculo
            };
            // Under the XmlSerializer Specified convention, an optional value is sent only when
            // its matching …Specified flag is true. IdCentroDeCusto and NSU were just set to null,
            // so their flags stay false and both are left out.
            if (trPagamentoAvulsoCartao.IdCentroDeCusto.HasValue)
                trPagamentoAvulsoCartao.IdCentroDeCustoSpecified = true;

            if (trPagamentoAvulsoCartao.NSU.HasValue)
                trPagamentoAvulsoCartao.NSUSpecified = true;

            // ProcessarManualmente holds false rather than null, so HasValue is true and the
            // element is sent with the value false.
            if (trPagamentoAvulsoCartao.ProcessarManualmente.HasValue)
                trPagamentoAvulsoCartao.ProcessarManualmenteSpecified = true;

            // Only a positive amount is sent. A ValorTotalFrete of 0 or below leaves
            // ValorSpecified false, so Valor is dropped from the message.
            if (trPagamentoAvulsoCartao.Valor > 0)
                trPagamentoAvulsoCartao.ValorSpecified = true;

            return trPagamentoAvulsoCartao;
        }

        /// <summary>
        /// The raw payment reply is kept in DataObject. Sucesso is false only when the service
        /// returned an Erro.
        /// </summary>
        private RetornoWSDrateVio ProcessaRealizarPagamentoAvulsoCartaoResponse(PagamentoAvulsoCartaoResponse retorno)
        {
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
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.TipoProcessamento.Nenhum, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch { }
            }

            return retornoDrateVio;
        }

        /// <summary>
        /// This call is also archived as Autorizacao. Any checks on the fuel request happen inside
        /// ObtemCombustivelAvulsoCartaoRequest, before the client is created.
        /// </summary>
        public RetornoWSDrateVio RealizarPagamentoCombustivelAvulsoCartao()
        {
            AutenticacaoRequest autenticacaoRequest = ObtemAutenticacaoRequest();
            CombustivelAvulsoCartaoRequest trCombustivelAvulsoCartao = ObtemCombustivelAvulsoCartaoRequest();

            using (BasicHttpBinding_FreteTMSService wsTarget = new BasicHttpBinding_FreteTMSService())
            {
                wsTarget.Url = ((ConfiguracaoIntegracao)Configuracao).UrlWebService;
                Administradoras.Target.Target.SetSecurityProtocol();

                var retornoWS = wsTarget.RealizarPagamentoCombustivelAvulsoCartao(autenticacaoRequest, trCombustivelAvulsoCartao);

                Administradoras.Target.Target.SaveXml("RealizarPagamentoCombustivelAvulsoCartao", "", Xml.Serializer(trCombustivelAvulsoCartao), Xml.Serializer(retornoWS));

                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Ticket_Log, Types.PEF.Enums.TipoProcessamento.Autorizacao, null, Xml.Serializer(trCombustivelAvulsoCartao), Xml.Serializer(retornoWS), true);
                return ProcessaRealizarPagamentoCombustivelAvulsoCartaoResponse(retornoWS);
            }
        }

        /// <summary>
        /// Same conversion rule as the other replies: a null Erro means success, and anything else
        /// copies MensagemErro and tries to log it.
        /// </summary>
        private RetornoWSDrateVio ProcessaRealizarPagamentoCombustivelAvulsoCartaoResponse(CombustivelAvulsoCartaoResponse retorno)
        {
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
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.TipoProcessamento.Nenhum, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch { }
            }

            return retornoDrateVio;
        }

        /// <summary>
        /// Mirrors ConsultarSituacaoTransportadorANTT, but uses the company-level operation and its
        /// own request and reply types.
        /// </summary>
        public RetornoWSDrateVio ConsultarSituacaoEmpresaTransportadorAntt()
        {
            AutenticacaoRequest autenticacaoRequest = ObtemAutenticacaoRequest();
            ConsultaSituacaoEmpresaTransportadorAnttRequest trConsultaSituacaoEmpresaTransportadorAntt = ObtemConsultaSituacaoEmpresaTransportadorAnttRequest();

            using (BasicHttpBinding_FreteTMSService wsTarget = new BasicHttpBinding_FreteTMSService())
            {
                wsTarget.Url = ((ConfiguracaoIntegracao)Configuracao).UrlWebService;
                Administradoras.Target.Target.SetSecurityProtocol();

                var retornoWS = wsTarget.ConsultarSituacaoEmpresaTransportadorAntt(autenticacaoRequest, trConsultaSituacaoEmpresaTransportadorAntt);

                Administradoras.Target.Target.SaveXml("ConsultarSituacaoEmpresaTransportadorAntt", "", Xml.Serializer(trConsultaSituacaoEmpresaTransportadorAntt), Xml.Serializer(retornoWS));

                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.Adiministradora.Ticket_Log, Types.PEF.Enums.TipoProcessamento.Nenhum, null, Xml.Serializer(trConsultaSituacaoEmpresaTransportadorAntt), Xml.Serializer(retornoWS), true);
                return ProcessaConsultarSituacaoEmpresaTransportadorAnttResponse(retornoWS);
            }
        }

        /// <summary>
        /// Sucesso reflects only the Erro field. The status data for the company stays in
        /// DataObject.
        /// </summary>
        private RetornoWSDrateVio ProcessaConsultarSituacaoEmpresaTransportadorAnttResponse(ConsultaSituacaoEmpresaTransportadorAnttResponse retorno)
        {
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
                    // The empty catch below keeps a failed log write from changing the result.
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, Types.PEF.Enums.TipoProcessamento.Nenhum, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch { }
            }

            return retornoDrateVio;
        }

        #endregion

        #region Funções Auxiliares

        /// <summary>
        /// Every public method calls this first. It loads the stored configuration for the
        /// Ticket_Log administrator by the PEF's Grupo and Empresa, through a new BLL object on
        /// each call. A missing configuration throws before any client is created.
        /// </summary>
        private AutenticacaoRequest ObtemAutenticacaoRequest()
        {
            Types.AdministradoraPEF_Configuracao administradoraPEF = new DrateVio.Virtual.BLL.AdministradoraPEF_Configuracao(Conexao).Select((int)Types.PEF.Enums.Adiministradora.Ticket_Log, PEF.Grupo, PEF.Empresa);

            // The error names the Grupo and Empresa that were searched, so the missing
            // configuration row can be found.
            if (administradoraPEF == null)
                throw new Exception(string.Format("Não foi possível localizar as configurações da administradora TARGET para o Grupo {0} e empresa {1}.", PEF.Grupo, PEF.Empresa));

            // Only the web-service user and password are copied. Any other field of
            // AutenticacaoRequest keeps its default value.
            return new AutenticacaoRequest()
            {
                Senha = administradoraPEF.SenhaWebService,
                Usuario = administradoraPEF.UsuarioWebService
            };
        }
        #endregion
    }
}
