/*
 * Queries a PEF administrator's SOAP web service about an existing transport operation: its
 * identification code by client operation id, its PDF, its transactions and its transport link.
 * Each public method takes the same path. It seeds a RetornoWSDrateVio and calls Login, then
 * builds a request through its GerarXml method. It configures a PefService with a client
 * certificate (when efretetoken is empty), a proxy, a URL from ContratoFrete.PegaUrlWebService and
 * TLS 1.2, makes the call and passes request and response to a ProcessarRetorno method.
 * Configuracao.UrlWebService is written before that processing step, because the processor embeds
 * it in the serialized send and return XML that SaveXml stores. Exceptions are caught and reported
 * in the returned object instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Web;
using System.Web.Services;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.efrete;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class EFrete1 : BaseObject
    {
        #region Obter Codigo Identificacao Operacao Transporte Por ID Operacao Cliente
        /// <summary>
        /// Looks up the operation code the service holds for this contract's sequence number and
        /// maps the answer to an internal contract situation. Of the queries here, only this one
        /// also feeds the answer to ContratoFrete.ProcessarRetornoAdministradora, so it changes
        /// stored contract data rather than only reporting. Errors come back as ErroEnvio with the
        /// situation ESperarIntegracao and are not thrown.
        /// </summary>
        public RetornoWSDrateVio ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(Virtual.Types.PEF.PEF pPef)
        {
            // The result is filled step by step and returned from both the success path and the
            // catch block, so callers receive a status object rather than an exception once this
            // line has run.
            RetornoWSDrateVio oRetornoDratevio = new RetornoWSDrateVio(true);
            oRetornoDratevio.GrupoPEF = pPef.Grupo;
            oRetornoDratevio.EmpresaPEF = pPef.Empresa;
            oRetornoDratevio.SequenciaPEF = pPef.SequenciaPEF;

            try
            {

                // Login runs with the sequence and administrator code before the request is built;
                // the builder that follows reads the efretetoken and efreteHash fields.
                Login(pPef.SequenciaPEF, (int)pPef.Administradora);

                ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest req = GerarXmlObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(pPef);
                using (PefService ws = new PefService())
                {

                    // With no token, authentication uses the client certificate whose serial is
                    // configured; with a token, no certificate is attached and the token travels
                    // inside the request body instead (see GerarXml).
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        ws.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }

                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);

                    // The endpoint is resolved per administrator, emission environment and
                    // operation through the database connection, not hard-coded.
                    ws.Url =
                        BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Virtual.Types.PEF.Enums.Adiministradora.EFrete,
                                            Configuracao.AmbienteEmissao, DrateVio.Virtual.Types.PEF.Enums.Operacao.ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente);

                    // Stored on the shared configuration so the processor can write this URL into
                    // the header lines of the saved XML files.
                    Configuracao.UrlWebService = ws.Url;



                    // ServicePointManager.SecurityProtocol is static, so this forces TLS 1.2 for
                    // the whole process, not just this client.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResponse result = ws.ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(req);



                    // Converts the raw response into the administrator-neutral
                    // RetornoWSAdministradora, including serialized copies of request and
                    // response.
                    RetornoWSAdministradora ret = this.ProcessarRetornoObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(req, result);

                    // Files are keyed by operation name and contract sequence, so a later call for
                    // the same contract and operation uses the same key.
                    SaveXml("ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente", pPef.SequenciaPEF.ToString(), ret.ArquivoEnvio, ret.ArquivoRetorno);
                    // Persists the answer against group, company and sequence as an Integracao
                    // step. An exception here skips everything below and yields ErroEnvio, even
                    // though the remote call already succeeded.
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(this.pelvivioConnection,
                                                                    new ArgumentContainter(grupo, empresa, pPef.SequenciaPEF),
                                                                    Virtual.Types.PEF.Enums.TipoProcessamento.Integracao, ret, true);

                    // Descriptions are concatenated with no separator; a null description (no
                    // Excecao in the response) adds nothing.
                    ret.Mensagens.ForEach(x => { oRetornoDratevio.MensagemCompleta += x.Descricao; });

                    // Precedence of the mapping: no code means still waiting for integration; with
                    // a code, a cancellation protocol wins over a closing protocol; with neither,
                    // the operation is open. Example: code present, cancellation protocol empty,
                    // closing protocol filled → Encerrada.
                    if (string.IsNullOrEmpty(ret.NumeroCIOT))
                        oRetornoDratevio.CodigoSituacaoDrateVio = (int)DrateVio.Virtual.Types.PEF.Enums.SituacaoContratoFrete.ESperarIntegracao;
                    else if (!string.IsNullOrEmpty(ret.NumeroProtocoloCancelamento))
                        oRetornoDratevio.CodigoSituacaoDrateVio = (int)DrateVio.Virtual.Types.PEF.Enums.SituacaoContratoFrete.Cancelada;
                    else if (!string.IsNullOrEmpty(ret.NumeroProtocoloEncerramento))
                        oRetornoDratevio.CodigoSituacaoDrateVio = (int)DrateVio.Virtual.Types.PEF.Enums.SituacaoContratoFrete.Encerrada;
                    else
                        oRetornoDratevio.CodigoSituacaoDrateVio = (int)DrateVio.Virtual.Types.PEF.Enums.SituacaoContratoFrete.Aberta;

                    oRetornoDratevio.CodigoSituacaoAdministradora = ret.StatusViagemConsultada;
                    oRetornoDratevio.NumeroCIOT = ret.NumeroCIOT;
                    oRetornoDratevio.IdViagemAdministradora = ret.IdViagemAdministradora;

                    // RetornoSucesso means the exchange and persistence completed, not that the
                    // service reported success; a refused query only shows as Erro text in
                    // MensagemCompleta.
                    oRetornoDratevio.SituacaoEnvio = Virtual.Types.PEF.Enums.SituacaoEnvio.RetornoSucesso;
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether in login, certificate lookup, URL lookup, network,
                // processing or persistence, leaves the contract waiting for integration and
                // exposes only the exception message. Message and stack trace also go to the
                // connection log.
                oRetornoDratevio.SituacaoEnvio = Virtual.Types.PEF.Enums.SituacaoEnvio.ErroEnvio;
                oRetornoDratevio.CodigoSituacaoDrateVio = (int)DrateVio.Virtual.Types.PEF.Enums.SituacaoContratoFrete.ESperarIntegracao;
                oRetornoDratevio.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(oRetornoDratevio.MensagemCompleta);
                this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return oRetornoDratevio;
        }

        /// <summary>
        /// The token is set only when one exists, while Integrador and Versao are set in every
        /// case. The contract's sequence number becomes the client operation id as text, e.g.
        /// sequence 1234 → "1234". The matrix CNPJ must convert to Int64, so it has to be digits
        /// only; a failed conversion surfaces in the caller's catch.
        /// </summary>
        private ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest GerarXmlObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(Virtual.Types.PEF.PEF pef)
        {
            var req = new ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest();

            if (!string.IsNullOrEmpty(efretetoken))
            {
                req.Token = efretetoken;
            }

            req.Integrador = efreteHash;
            req.Versao = 1;

            req.MatrizCNPJ = Convert.ToInt64(pef.CnpjFilialMatriz);
            req.IdOperacaoCliente = pef.SequenciaPEF.ToString();

            return req;
        }

        /// <summary>
        /// Builds exactly one message: type Aviso when Sucesso is true, Erro otherwise, with the
        /// exception text (null when the response has no Excecao) as description. The returned code
        /// fills both CIOT fields. The single Protocolo value goes to the cancellation or closing
        /// protocol according to EstadoCiot, so at most one of the two is set and any other state
        /// leaves both empty.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(
            ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest envio,
            ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResponse retorno)
        {
            RetornoWSAdministradora ret = new RetornoWSAdministradora(Virtual.Types.PEF.Enums.Adiministradora.EFrete);

            MensagemRetorno msg = new MensagemRetorno();
            msg.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
            {
                msg.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Aviso;

            }
            else
            {
                msg.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro;

            }
            ret.Mensagens.Add(msg);

            ret.NumeroCIOT = retorno.CodigoIdentificacaoOperacao;
            ret.NumeroCIOTAdministradoraPef = retorno.CodigoIdentificacaoOperacao;

            if (retorno.EstadoCiot == EstadoCiot.Cancelado)
            {
                ret.NumeroProtocoloCancelamento = retorno.Protocolo;
            }

            if (retorno.EstadoCiot == EstadoCiot.Encerrado)
            {
                ret.NumeroProtocoloEncerramento = retorno.Protocolo;
            }

            // Both serialized files carry the same two header lines with the certificate serial
            // and the service URL. The URL must already be in Configuracao when this runs, or the
            // headers show an older value.
            string[] paramsTexto = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };

            ret.ArquivoEnvio = Serializacao.Serialize(envio, paramsTexto);
            ret.ArquivoRetorno = Serializacao.Serialize(retorno, paramsTexto);

            ret.TagRetorno = null;

            return ret;
        }
        #endregion

        #region Obter Operacao Transporte Pdf
        /// <summary>
        /// Fetches the operation document as PDF and returns its content in EFretePdf. Apart from
        /// SaveXml nothing is persisted, and on success CodigoSituacaoDrateVio is left as the
        /// constructor set it.
        /// </summary>
        public RetornoWSDrateVio ObterOperacaoTransportePdf(Virtual.Types.PEF.PEF pPef)
        {
            RetornoWSDrateVio oRetornoDratevio = new RetornoWSDrateVio(true);
            oRetornoDratevio.GrupoPEF = pPef.Grupo;
            oRetornoDratevio.EmpresaPEF = pPef.Empresa;
            oRetornoDratevio.SequenciaPEF = pPef.SequenciaPEF;

            try
            {

                // Called before the request is built, since the builder reads the token and hash
                // fields.
                Login(pPef.SequenciaPEF, (int)pPef.Administradora);

                ObterOperacaoTransportePdfRequest req = GerarXmlObterOperacaoTransportePdf(pPef);
                using (PefService ws = new PefService())
                {

                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        ws.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }

                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);

                    ws.Url =
                        BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Virtual.Types.PEF.Enums.Adiministradora.EFrete,
                                            Configuracao.AmbienteEmissao, DrateVio.Virtual.Types.PEF.Enums.Operacao.ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente);

                    Configuracao.UrlWebService = ws.Url;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // The response is handed to the processor unchecked; a refused request still
                    // reaches the success path below.
                    ObterOperacaoTransportePdfResponse result = ws.ObterOperacaoTransportePdf(req);

                    RetornoWSAdministradora ret = this.ProcessarRetornoObterOperacaoTransportePdf(req, result);

                    SaveXml("ObterOperacaoTransportePdf", pPef.SequenciaPEF.ToString(), ret.ArquivoEnvio, ret.ArquivoRetorno);
                    // Descriptions are joined without a separator, as in the other queries.
                    ret.Mensagens.ForEach(x => { oRetornoDratevio.MensagemCompleta += x.Descricao; });

                    oRetornoDratevio.SituacaoEnvio = Virtual.Types.PEF.Enums.SituacaoEnvio.RetornoSucesso;
                    // Copied even when the service reported failure; then the Erro message in
                    // MensagemCompleta is the only sign of it.
                    oRetornoDratevio.EFretePdf = ret.EFretePdf;

                }
            }
            catch (Exception ex)
            {
                // Same error contract as the other queries: ErroEnvio, ESperarIntegracao,
                // exception message, plus log entries.
                oRetornoDratevio.SituacaoEnvio = Virtual.Types.PEF.Enums.SituacaoEnvio.ErroEnvio;
                oRetornoDratevio.CodigoSituacaoDrateVio = (int)DrateVio.Virtual.Types.PEF.Enums.SituacaoContratoFrete.ESperarIntegracao;
                oRetornoDratevio.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(oRetornoDratevio.MensagemCompleta);
                this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return oRetornoDratevio;
        }

        /// <summary>
        /// Sends authentication data and the administrator-side operation code stored on the
        /// contract; a token is added only when one exists.
        /// </summary>
        private ObterOperacaoTransportePdfRequest GerarXmlObterOperacaoTransportePdf(Virtual.Types.PEF.PEF pef)
        {
            var req = new ObterOperacaoTransportePdfRequest();

            if (!string.IsNullOrEmpty(efretetoken))
            {
                req.Token = efretetoken;
            }

            req.Integrador = efreteHash;
            req.Versao = 1;
            req.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;

            // For Agregado contracts a trip document is also sent, built from the manifest with
            // the lowest NumeroSequencia. Min throws InvalidOperationException on an empty
            // Manifestos list, which the caller's catch reports as ErroEnvio.
            if (pef.Agregado)
            {
                int nManifesto = pef.Manifestos.Min(x => x.NumeroSequencia);
                DUV oManifesto = pef.Manifestos.Where(x => x.NumeroSequencia == nManifesto).FirstOrDefault();

                // Electronic manifests produce a seven-part dash key in the field order shown,
                // e.g. group 1, company 2, Filial 3, Unidade 4, differentiator 0, series 1, number
                // 55 → "1-2-3-4-0-1-55". Other document types produce a five-part key that starts
                // with a fixed prefix and omits Filial, Unidade and Serie.
                if (oManifesto.TipoDocumento == DrateVio.Virtual.Types.Enums.TipoDocumento.ManifestoEletronico)
                    req.DocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", oManifesto.Grupo, oManifesto.Empresa, oManifesto.Filial, oManifesto.Unidade, oManifesto.DiferenciadorNumero, oManifesto.Serie, oManifesto.NumeroSequencia);
                else
                    req.DocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}", "201", oManifesto.Grupo, oManifesto.Empresa, oManifesto.DiferenciadorNumero, oManifesto.NumeroSequencia);
            }

            return req;
        }

        /// <summary>
        /// Same single-message rule as the other processors; the only data taken from the response
        /// is the Pdf content.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoObterOperacaoTransportePdf(
            ObterOperacaoTransportePdfRequest envio,
            ObterOperacaoTransportePdfResponse retorno)
        {
            RetornoWSAdministradora ret = new RetornoWSAdministradora(Virtual.Types.PEF.Enums.Adiministradora.EFrete);

            MensagemRetorno msg = new MensagemRetorno();
            msg.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
            {
                msg.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Aviso;

            }
            else
            {
                msg.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro;

            }

            ret.Mensagens.Add(msg);

            ret.EFretePdf = retorno.Pdf;



            string[] paramsTexto = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };

            ret.ArquivoEnvio = Serializacao.Serialize(envio, paramsTexto);
            ret.ArquivoRetorno = Serializacao.Serialize(retorno, paramsTexto);

            ret.TagRetorno = null;

            return ret;
        }
        #endregion

        #region Obter Transacoes
        /// <summary>
        /// Queries the payment transactions for this contract's operation code and reports the
        /// result in CodigoSituacaoDrateVio. Unlike the other queries, group and company come from
        /// the instance fields grupo and empresa, not from pPef.
        /// </summary>
        public RetornoWSDrateVio ObterTransacoes(Virtual.Types.PEF.PEF pPef)
        {
            RetornoWSDrateVio oRetornoDratevio = new RetornoWSDrateVio(true);
            oRetornoDratevio.GrupoPEF = grupo;
            oRetornoDratevio.EmpresaPEF = empresa;
            oRetornoDratevio.SequenciaPEF = pPef.SequenciaPEF;

            try
            {
                // Execution continues past this block, so the remote query still runs and later
                // message descriptions are appended after this text.
                if (pPef.EfreteEmissaoGratuita == (int)DrateVio.Virtual.Types.EnumSimNao.Sim)
                {
                    oRetornoDratevio.SituacaoEnvio = Virtual.Types.PEF.Enums.SituacaoEnvio.RetornoSucesso;
                    oRetornoDratevio.MensagemCompleta = "Emissão gratuita pagamento é por conta do cliente.";
                }

                // Runs before the request builder, which reads the token and hash fields.
                Login(pPef.SequenciaPEF, (int)pPef.Administradora);

                ObterTransacoesRequest req = GerarXmlObterTransacoes(pPef);
                using (PefService ws = new PefService())
                {

                    // Certificate authentication only when no token is available, as in the other
                    // queries.
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        ws.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    // Here the URL goes to Configuracao first and ws.Url is copied from it, which
                    // leaves both holding the same value before the call.
                    Configuracao.UrlWebService =
                        BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Virtual.Types.PEF.Enums.Adiministradora.EFrete,
                                            Configuracao.AmbienteEmissao, DrateVio.Virtual.Types.PEF.Enums.Operacao.ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente);

                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    ws.Url
                                        = Configuracao.UrlWebService;

                    // Global setting for the process, applied before the call.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    ObterTransacoesResponse result = ws.ObterTransacoes(req);

                    // Besides request and response, the processor receives the contract's
                    // identifying numbers.
                    RetornoWSAdministradora ret = this.ProcessarRetornoObterTransacoes(pPef.Grupo, pPef.Empresa, pPef.Filial, pPef.Unidade, pPef.SequenciaPEF, req, result);

                    // The file key uses the sequence copied into the result, which equals
                    // pPef.SequenciaPEF.
                    SaveXml("ObterTransacoes", oRetornoDratevio.SequenciaPEF.ToString(), ret.ArquivoEnvio, ret.ArquivoRetorno);

                    // Convert.ToInt32 throws if the status cannot be read as an integer; that
                    // lands in the catch and the call reports ErroEnvio.
                    oRetornoDratevio.CodigoSituacaoDrateVio = Convert.ToInt32(ret.StatusParcelaConsultada);
                    ret.Mensagens.ForEach(x => { oRetornoDratevio.MensagemCompleta += x.Descricao; });
                    oRetornoDratevio.SituacaoEnvio = Virtual.Types.PEF.Enums.SituacaoEnvio.RetornoSucesso;

                }
            }
            catch (Exception ex)
            {
                // Any failure overwrites the message, including the free-emission text set
                // earlier.
                oRetornoDratevio.SituacaoEnvio = Virtual.Types.PEF.Enums.SituacaoEnvio.ErroEnvio;
                oRetornoDratevio.CodigoSituacaoDrateVio = (int)DrateVio.Virtual.Types.PEF.Enums.SituacaoContratoFrete.ESperarIntegracao;
                oRetornoDratevio.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(oRetornoDratevio.MensagemCompleta);
                this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return oRetornoDratevio;
        }

        /// <summary>
        /// DataInicial is the local time at the moment the request is built. The matrix CNPJ and
        /// the operation code each go as single-element arrays, so one call queries one contract,
        /// e.g. one CNPJ and one code → arrays of length 1.
        /// </summary>
        private ObterTransacoesRequest GerarXmlObterTransacoes(Virtual.Types.PEF.PEF pef)
        {
            var req = new ObterTransacoesRequest();

            if (!string.IsNullOrEmpty(efretetoken))
            {
                req.Token = efretetoken;
            }

            req.Integrador = efreteHash;
            req.Versao = 1;

            req.DataInicial = DateTime.Now;

            req.MatrizCNPJ = new List<long>() { Convert.ToInt64(pef.CnpjFilialMatriz)}.ToArray();
            req.CIOTs = new List<string>(){pef.NumeroCIOTAdministradoraPef}.ToArray();

            return req;
        }

        /// <summary>
        /// Builds one message as Aviso or Erro from Sucesso, with the exception text as
        /// description, and attaches the serialized request and response with the certificate and
        /// URL headers.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoObterTransacoes(int pGrupo, int pEmpresa, int pFilial, int pUnidade, long pSequencia,
           ObterTransacoesRequest envio,
           ObterTransacoesResponse retorno)
        {
            RetornoWSAdministradora ret = new RetornoWSAdministradora(Virtual.Types.PEF.Enums.Adiministradora.EFrete);

            MensagemRetorno msg = new MensagemRetorno();
            msg.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
            {
                msg.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Aviso;

            }
            else
            {
                msg.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro;

            }

            ret.Mensagens.Add(msg);

            string[] paramsTexto = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };

            ret.ArquivoEnvio = Serializacao.Serialize(envio, paramsTexto);
            ret.ArquivoRetorno = Serializacao.Serialize(retorno, paramsTexto);

            ret.TagRetorno = null;

            return ret;
        }
        #endregion

        #region Obter Vinculo Para Transporte
        /// <summary>
        /// Queries the transport link for the contract, with the same login, certificate, proxy,
        /// URL and error handling as the other queries. On success only the messages and
        /// RetornoSucesso are set.
        /// </summary>
        public RetornoWSDrateVio ObterVinculoParaTransporte(Virtual.Types.PEF.PEF pPef)
        {
            RetornoWSDrateVio oRetornoDratevio = new RetornoWSDrateVio(true);
            oRetornoDratevio.GrupoPEF = pPef.Grupo;
            oRetornoDratevio.EmpresaPEF = pPef.Empresa;
            oRetornoDratevio.SequenciaPEF = pPef.SequenciaPEF;

            try
            {

                // Login precedes the request builder and the certificate decision, both of which
                // depend on the token field.
                Login(pPef.SequenciaPEF, (int)pPef.Administradora);

                ObterVinculoParaTransporteRequest req = GerarXmlObterVinculoParaTransporte(pPef);
                using (PefService ws = new PefService())
                {

                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        ws.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }

                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);

                    ws.Url =
                        BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Virtual.Types.PEF.Enums.Adiministradora.EFrete,
                                            Configuracao.AmbienteEmissao, DrateVio.Virtual.Types.PEF.Enums.Operacao.ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente);

                    // Recorded for the XML headers written during processing.
                    Configuracao.UrlWebService = ws.Url;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    ObterVinculoParaTransporteResponse result = ws.ObterVinculoParaTransporte(req);

                    RetornoWSAdministradora ret = this.ProcessarRetornoObterVinculoParaTransporte(req, result);

                    SaveXml("ObterVinculoParaTransporte", pPef.SequenciaPEF.ToString(), ret.ArquivoEnvio, ret.ArquivoRetorno);
                    // Message descriptions are joined without a separator.
                    ret.Mensagens.ForEach(x => { oRetornoDratevio.MensagemCompleta += x.Descricao; });

                    oRetornoDratevio.SituacaoEnvio = Virtual.Types.PEF.Enums.SituacaoEnvio.RetornoSucesso;
                }
            }
            catch (Exception ex)
            {
                // Errors leave the contract waiting for integration and are logged with their
                // stack trace.
                oRetornoDratevio.SituacaoEnvio = Virtual.Types.PEF.Enums.SituacaoEnvio.ErroEnvio;
                oRetornoDratevio.CodigoSituacaoDrateVio = (int)DrateVio.Virtual.Types.PEF.Enums.SituacaoContratoFrete.ESperarIntegracao;
                oRetornoDratevio.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(oRetornoDratevio.MensagemCompleta);
                this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return oRetornoDratevio;
        }

        private ObterVinculoParaTransporteRequest GerarXmlObterVinculoParaTransporte(Virtual.Types.PEF.PEF pef)
        {
            var req = new ObterVinculoParaTransporteRequest();

            return req;
        }
        #endregion
    }
}
