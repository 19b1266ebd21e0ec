/*
 * Runs toll-voucher operations against the Extratta web service for one stored voucher record. The
 * operations are route cost lookup, trip integration and cancellation, and registration of branch,
 * client, owner, vehicle, driver and card. The constructor loads configuration and the
 * headquarters document. Each operation then builds a request object, sends it as JSON through
 * TransmitirExtratta, and turns the reply into a RetornoWSAdministradora with its own
 * ProcessarRetorno method. It stores the exchange through ValePedagio_Arquivo.Gravar and SaveXml
 * and reports a RetornoValePedagio. IntegrarViagem chains the route lookup and the registrations
 * before the trip itself, and errors are returned as SituacaoEnvio.Erro rather than thrown.
 */
using DrateVio.Helpers.BLL;
using DrateVio.Virtual.BLL.IntegracaoValePedagio.Extratta;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.BLL.PEF.Extratta.Versao1;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.IntegracaoValePedagio;
using DrateVio.Virtual.Types.IntegracaoValePedagio.Enums;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace DrateVio.Virtual.Services.IntegracaoValePedagio
{
    /// <summary>
    /// Classe para Operações da Administradora Extratta (Esallat)
    /// </summary>
    public class Extratta : BaseObject
    {
        /// <summary>
        /// Connection passed to every BLL read and write in this class and used for error logging
        /// through WriteLineLog; it is set once by the constructor and never replaced.
        /// </summary>
        private PelvivioConnection conexao;
        /// <summary>
        /// Loaded by the constructor for the record key. Versao selects the request-building
        /// branch, Login.Senha goes into the registration and card requests, and UrlWebService is
        /// replaced by the transmission URL before any operation can run.
        /// </summary>
        private ConfiguracaoIntegracao Configuracao;
        /// <summary>
        /// Document of the group's headquarters branch, sent in every registration and card
        /// request. In homologation it prefers the separate homologation CNPJ. It stays null when
        /// no headquarters row is found.
        /// </summary>
        private string CnpjCpfCodigoFilialMatriz;
        /// <summary>
        /// These fields are the record key given to the constructor. The registration and card
        /// methods use them for their returned key and for the stored exchange. CancelarViagem,
        /// ConsultarCustoPedagioRota and IntegrarViagem take their own key parameters instead.
        /// </summary>
        private int Grupo;
        private int Empresa;
        private int Filial;
        private int Unidade;
        private int DiferenciadorSequencia;
        private int Sequencia;

        /// <summary>
        /// Writes the sent and received JSON through FileSystemHelper, grouped under the
        /// ValePedagio service, the Extratta partner and the operation name given in pContext.
        /// pComplementoNome, which every caller fills with the sequence, is added to the name. The
        /// using block disposes the helper after the single save.
        /// </summary>
        private void SaveXml(string pContext, string pComplementoNome, string pJsonEnvio, string pJsonRetorno)
        {
            using (FileSystemHelper fileSystemHelper = new FileSystemHelper()
            {
                DirectoryStyle = DirectoryStyle.Default,
                ServiceName = "ValePedagio",
                PartnerName = "Extratta",
                PartnerServiceName = pContext.ToString()
            })
            {
                fileSystemHelper.SaveXml(pComplementoNome, pJsonEnvio, pJsonRetorno);
            }
        }

        /// <summary>
        /// Cancels the trip of the voucher with the given key. It reads the record, builds and
        /// sends Viagem/CancelarViagem and stores the exchange. Only when the reply carries no
        /// error message does it mark the record Cancelado with the current local time. Any failure
        /// (lookup, transport, parse, administrator refusal or update) ends in the catch and comes
        /// back as Erro with the exception message, so nothing is thrown to the caller.
        /// </summary>
        public RetornoValePedagio CancelarViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, string pMotivoCancelamento = null)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true)
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorSequencia = pDiferenciadorSequencia,
                Sequencia = pSequencia
            };

            try
            {
                // A failed lookup is turned into an exception so the catch reports its message and
                // no request is sent to Extratta.
                ValePedagioSelectRetorno valePedagioSelectRetorno = DrateVio.Virtual.BLL.ValePedagio.SelectValePedagio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (valePedagioSelectRetorno.Erro)
                    throw new Exception(string.Format("{0}", valePedagioSelectRetorno.Mensagem));

                object objEnvio = null;

                // The request is built from the record just read and the loaded configuration, not
                // from the constructor's key fields.
                objEnvio = new BLL.IntegracaoValePedagio.Extratta.CancelarViagem().GerarCancelarViagem(valePedagioSelectRetorno, Configuracao);

                // Blocks until the HTTP call finishes. Transport failures come back flagged in
                // retornoWS instead of being thrown.
                retornoWSExtratta retornoWS = TransmitirExtratta(objEnvio, "Viagem/CancelarViagem", Configuracao.UrlWebService);

                // Throws when the transport flagged an error, so in that case neither the database
                // copy nor the file copy is written.
                RetornoWSAdministradora retornoWSAdm = ProcessarRetornoCancelarViagem(retornoWS);

                // The exchange is stored before ProcessaMensagensAdministradora runs, so a refused
                // cancellation is still recorded. The status argument is 99 when at least one
                // message has Tipo Erro and 0 otherwise; for example, one refusal message gives 99
                // and one success message gives 0.
                DrateVio.Virtual.BLL.ValePedagio_Arquivo.Gravar(conexao, pGrupo, pEmpresa,
                    pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                    retornoWSAdm.AdministradoraPEF, TipoProcessamento.CancelarViagem, null, (retornoWSAdm.Mensagens != null && retornoWSAdm.Mensagens.Where(x => x.Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? 99 : 0),
                    retornoWSAdm.MensagemCompleta,
                    retornoWSAdm.ArquivoEnvio,
                    retornoWSAdm.ArquivoRetorno, true);

                SaveXml("CancelarViagem", pSequencia.ToString(), (string)retornoWSAdm.ArquivoEnvio, (string)retornoWSAdm.ArquivoRetorno);

                // Throws with the joined error descriptions if Extratta refused. This skips the
                // update below, so the record is marked cancelled only after an accepted reply.
                this.ProcessaMensagensAdministradora(retornoWSAdm);

                // Only the key, SituacaoInterno, DtCancelamento and SituacaoAdministradora are set
                // here. The cancellation time comes from DateTime.Now, the clock of this process,
                // while the other operations use DataHoraServidor.
                Virtual.Types.ValePedagio cValePedagio = new Virtual.Types.ValePedagio()
                {
                    Grupo = pGrupo,
                    Empresa = pEmpresa,
                    Filial = pFilial,
                    Unidade = pUnidade,
                    DiferenciadorSequencia = pDiferenciadorSequencia,
                    Sequencia = pSequencia,
                    SituacaoInterno = (int)SituacaoInterno.Cancelado,
                    DtCancelamento = DateTime.Now,
                    SituacaoAdministradora = null
                };
                DrateVio.Virtual.BLL.ValePedagio.Update(conexao, cValePedagio);

                // The success text is fixed. Any text Extratta sent back with an accepted
                // cancellation is not copied into the result.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Confirmado;
                retornoWSDrateVio.MensagemCompleta = "Cancelado com sucesso";
            }
            catch (Exception ex)
            {
                // Unlike the other operations, this catch leaves CodigoSituacaoDrateVio unchanged
                // and writes nothing to the connection log.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Converts the raw cancellation reply into a RetornoWSAdministradora holding exactly one
        /// message plus both JSON bodies. Success comes only from the Sucesso flag. On refusal the
        /// reply's Mensagem becomes the description and no administrator error code is kept. It
        /// throws before parsing when the transport failed.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCancelarViagem(retornoWSExtratta pRetornoWS)
        {
            RetornoWSAdministradora pRetornoWSAdministradora = new RetornoWSAdministradora(Virtual.Types.PEF.Enums.Adiministradora.Extratta);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro)
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);

            // Parses with JavaScriptSerializer. A body the serializer cannot read throws here and
            // reaches the caller's catch.
            DrateVio.Virtual.Types.PEF.Extratta.Versao1.retCancelarViagem resultadoPrincipal = new JavaScriptSerializer().Deserialize<DrateVio.Virtual.Types.PEF.Extratta.Versao1.retCancelarViagem>(pRetornoWS.jsonRetorno);

            if (resultadoPrincipal.Sucesso)
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetorno.CodigoErroAdministradora = null;
                mensagemRetorno.Descricao = resultadoPrincipal.Mensagem;
            }
            // Callers read Mensagens.FirstOrDefault().Tipo and scan for Erro entries, so they rely
            // on this single entry being present.
            pRetornoWSAdministradora.Mensagens.Add(mensagemRetorno);

            string[] complementoMensagens = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            // These two strings are what SaveXml and ValePedagio_Arquivo.Gravar store for the
            // exchange.
            pRetornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoWSAdministradora.TagRetorno = null;

            return pRetornoWSAdministradora;
        }

        /// <summary>
        /// Result of one HTTP exchange. erro is true for a non-success status or for any exception,
        /// and mensagem then explains it. jsonEnvio holds the serialized request once serialization
        /// succeeded. jsonRetorno holds the response body only for a success status.
        /// </summary>
        public class retornoWSExtratta
        {
            public bool erro { get; set; }
            public string mensagem { get; set; }
            public string jsonEnvio { get; set; }
            public string jsonRetorno { get; set; }
        }

        /// <summary>
        /// Serializes pObjEnvio to JSON, POSTs it to the base URL joined with pMetodo, and captures
        /// both bodies. It does not let exceptions escape its try: failures are returned in the
        /// result with erro set. A new HttpClient is created and disposed for each call, with a
        /// timeout of 300000 ms, which is five minutes.
        /// </summary>
        public async Task<retornoWSExtratta> WebServiceExtrattaEnviar(object pObjEnvio, string pMetodo, string pUrlWebService)
        {
            retornoWSExtratta retornoWS = new retornoWSExtratta();

            try
            {
                string cUrl = "";

                // Joins base and method with one slash. A base ending in "api" with method
                // "Viagem/Integrar" gives "api/Viagem/Integrar". A base that already ends in "/"
                // is used unchanged.
                if (pUrlWebService.EndsWith("/"))
                    cUrl = pUrlWebService;
                else
                    cUrl = pUrlWebService + "/";

                cUrl = cUrl + pMetodo;

                // A null pObjEnvio serializes to the JSON literal null and is still posted. This
                // happens when the configured Versao matches neither branch in the registration
                // methods.
                using (StringContent content = new StringContent(new JavaScriptSerializer().Serialize(pObjEnvio), Encoding.UTF8, "application/json"))
                {
                    // Reading the content back records the exact body sent, before the request is
                    // made, so it is kept even if the POST fails.
                    retornoWS.jsonEnvio = await content.ReadAsStringAsync();

                    using (HttpClient httpClient = new HttpClient() { Timeout = TimeSpan.FromMilliseconds(300000) })
                    {
                        using (HttpResponseMessage response = await httpClient.PostAsync(cUrl, content))
                        {
                            // Any 2xx status counts as success here. The body is kept raw and only
                            // interpreted later by the ProcessarRetorno methods.
                            if (response.IsSuccessStatusCode)
                            {
                                retornoWS.erro = false;
                                retornoWS.jsonRetorno = await response.Content.ReadAsStringAsync();
                                return retornoWS;
                            }
                            else
                            {
                                retornoWS.erro = true;
                                // The message embeds the request description, not the response
                                // body, and jsonRetorno stays null in this case.
                                retornoWS.mensagem = string.Format("Não foi possível consumir o Web Service {0}: {1}.", pMetodo, response.RequestMessage);
                                return retornoWS;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches serialization errors, connection failures and the cancellation
                // HttpClient raises when the timeout expires. It formats the message, inner
                // exception and stack trace into one text, using empty strings for missing parts.
                string message = (ex.Message == null) ? "" : ex.Message.ToString();
                string innerException = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
                string stackTrace = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();

                retornoWS.erro = true;
                retornoWS.mensagem = string.Format("Message: {0}," + Environment.NewLine +
                                                    " InnerException: {1}," + Environment.NewLine +
                                                    " StackTrace: {2}."
                                                    , message, innerException, stackTrace);
            }

            return retornoWS;
        }

        /// <summary>
        /// Synchronous wrapper used by every operation. It starts the async send and spins on
        /// IsCompleted, keeping the calling thread busy for up to the five-minute timeout, then
        /// reads Result, which no longer has to wait. Because WebServiceExtrattaEnviar handles its
        /// own exceptions, a transport failure arrives here as a flagged retornoWSExtratta.
        /// </summary>
        private retornoWSExtratta TransmitirExtratta(object pObjEnvio, string pMetodo, string pUrlWebService)
        {
            Task<retornoWSExtratta> ta = WebServiceExtrattaEnviar(pObjEnvio, pMetodo, pUrlWebService);
            do
            {
            }
            while (!ta.IsCompleted);

            return ta.Result;
        }

        /// <summary>
        /// Asks Extratta for the toll cost of the record's route. On acceptance it stores the
        /// returned route id and cost through ValePedagioProcessarTransmitir, passing no trip id,
        /// protocol or internal state. A refusal does not throw: the result is Erro with the
        /// administrator's text. IntegrarViagem calls this when routing is requested and no route
        /// id is stored, then reads IdRoteirizacaoAdministradora from the returned value.
        /// </summary>
        public RetornoValePedagio ConsultarCustoPedagioRota(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true)
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorSequencia = pDiferenciadorSequencia,
                Sequencia = pSequencia
            };

            try
            {
                // The record is read here even when IntegrarViagem has just read it, because this
                // method is also public and needs the full record to build the request.
                ValePedagioSelectRetorno valePedagioSelectRetorno = DrateVio.Virtual.BLL.ValePedagio.SelectValePedagio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (valePedagioSelectRetorno.Erro)
                    throw new Exception(string.Format("{0}", valePedagioSelectRetorno.Mensagem));

                object objEnvio = null;

                objEnvio = new BLL.IntegracaoValePedagio.Extratta.ConsultarCustoPedagioRota().GerarConsultarCustoPedagioRota(valePedagioSelectRetorno, Configuracao);

                // Posts to Viagem/ConsultarCustoPedagioRota on the configured base URL; a
                // transport error makes the next call throw.
                retornoWSExtratta retornoWS = TransmitirExtratta(objEnvio, "Viagem/ConsultarCustoPedagioRota", Configuracao.UrlWebService);

                RetornoWSAdministradora retornoWSAdm = ProcessarRetornoConsultarCustoPedagioRota(retornoWS);

                // Here the file copy is written before the database copy. Both are written whether
                // or not the reply was accepted.
                SaveXml("ConsultarCustoPedagioRota", pSequencia.ToString(), (string)retornoWSAdm.ArquivoEnvio, (string)retornoWSAdm.ArquivoRetorno);

                DrateVio.Virtual.BLL.ValePedagio_Arquivo.Gravar(conexao, pGrupo, pEmpresa,
                    pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                    retornoWSAdm.AdministradoraPEF, TipoProcessamento.ConsultarCustoPedagioRota, null, (retornoWSAdm.Mensagens != null && retornoWSAdm.Mensagens.Where(x => x.Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? 99 : 0),
                    retornoWSAdm.MensagemCompleta,
                    retornoWSAdm.ArquivoEnvio,
                    retornoWSAdm.ArquivoRetorno, true);

                // The first message is never null here, because
                // ProcessarRetornoConsultarCustoPedagioRota always adds exactly one entry before
                // returning.
                if (retornoWSAdm.Mensagens.FirstOrDefault().Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                {
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Confirmado;

                    // The cost travels as pt-BR text and is parsed back with the same culture: a
                    // CustoTotal of 123.45 becomes "123,45" and converts back to 123.45. The route
                    // id and value are filled, and SituacaoInterno is passed as null. The
                    // transmission time comes from the database server clock.
                    RetornoValePedagioProcessarTransmitir retornoValePedagioSalvar = DrateVio.Virtual.BLL.ValePedagio.ValePedagioProcessarTransmitir(conexao, pGrupo: pGrupo, pEmpresa: pEmpresa, pFilial: pFilial, pUnidade: pUnidade, pDiferenciadorSequencia: pDiferenciadorSequencia, pSequencia: pSequencia, pTipoProcessamento: TipoProcessamento.ConsultarCustoPedagioRota, pIdViagemAdministradora: null, pDtTransmissao: DrateVio.Virtual.BLL.Generico.DataHoraServidor(conexao), pProtocolo: null, pSituacaoInterno: null, pSituacaoAdministradora: null, pValor: Convert.ToDecimal(retornoWSAdm.PedagioValor, new CultureInfo("pt-BR")), pConfirmado: null, pIdRoteirizacaoAdministradora: retornoWSAdm.IdRoteirizacaoAdministradora);
                    // A persistence failure is logged through LogProvider and thrown. The outer
                    // catch turns it into Erro even though Extratta accepted the request.
                    if (retornoValePedagioSalvar.erro)
                    {
                        string msgErro = string.Format("Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {0}.", retornoValePedagioSalvar.mensagem);
                        LogProvider.LogAtual.AddMensagem(msgErro, TipoMensagemLog.Erro);
                        throw new Exception(msgErro);
                    }
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                }

                // Descriptions are appended with no separator. The success message gets no
                // Descricao from the processing method, so an accepted call adds only what the
                // success entry already holds.
                retornoWSAdm.Mensagens.ForEach(x =>
                {
                    retornoWSDrateVio.MensagemCompleta += x.Descricao;
                });

                // The cost lookup processing fills only the route id and value. The trip id is
                // copied as RetornoWSAdministradora holds it.
                retornoWSDrateVio.IdViagemAdministradora = retornoWSAdm.IdViagemAdministradora;
                retornoWSDrateVio.IdRoteirizacaoAdministradora = retornoWSAdm.IdRoteirizacaoAdministradora;
                retornoWSDrateVio.ValorPedagio = retornoWSAdm.PedagioValor;
            }
            catch (Exception ex)
            {
                // Transport, parse and persistence failures all end here with the generic error
                // code. A refusal by Extratta does not come here; it returns through the Erro
                // branch above.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)CodigoRetornoDrateVio.ErroGenerico;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Acceptance needs Status equal to 1 and a non-empty IdentificadorHistorico. A reply with
        /// Status 1 but no history id is treated as an error carrying the reply's Mensagem. On
        /// acceptance the history id becomes the route id, and CustoTotal is stored as pt-BR text.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoConsultarCustoPedagioRota(retornoWSExtratta pRetornoWS)
        {
            RetornoWSAdministradora pRetornoWSAdministradora = new RetornoWSAdministradora(Virtual.Types.PEF.Enums.Adiministradora.Extratta);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro)
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);

            // This reply type comes from the IntegracaoValePedagio namespace, unlike the Versao1
            // reply types used by the other processors.
            var resultadoPrincipal = new JavaScriptSerializer().Deserialize<DrateVio.Virtual.Types.IntegracaoValePedagio.Extratta.retConsultarCustoPedagioRota>(pRetornoWS.jsonRetorno);

            if (resultadoPrincipal.Status == 1 && !string.IsNullOrEmpty(resultadoPrincipal.IdentificadorHistorico))
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                pRetornoWSAdministradora.IdRoteirizacaoAdministradora = resultadoPrincipal.IdentificadorHistorico;
                // pt-BR formatting uses a comma as decimal separator, which matches the
                // Convert.ToDecimal calls that read this text back.
                pRetornoWSAdministradora.PedagioValor = resultadoPrincipal.CustoTotal.ToString(new CultureInfo("pt-BR"));
            }
            else
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetorno.CodigoErroAdministradora = null;
                mensagemRetorno.Descricao = resultadoPrincipal.Mensagem;
            }
            pRetornoWSAdministradora.Mensagens.Add(mensagemRetorno);

            string[] complementoMensagens = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            pRetornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoWSAdministradora.TagRetorno = null;

            return pRetornoWSAdministradora;
        }


        /// <summary>
        /// Registers the given CNPJ/CPF code as a client with Extratta, using the constructor's key
        /// and headquarters document. The result is Confirmado only if the single reply message is
        /// Sucesso. Failures of any kind are returned, printed to the console and written to the
        /// connection log. Storing the exchange is best effort: a failing Gravar is swallowed, so
        /// the call still reports Extratta's answer.
        /// </summary>
        public RetornoValePedagio IntegrarCliente(string pCnpjCpfCodigo)
        {
            DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true)
            {
                Grupo = Grupo,
                Empresa = Empresa,
                Filial = Filial,
                Unidade = Unidade,
                DiferenciadorSequencia = DiferenciadorSequencia,
                Sequencia = Sequencia
            };

            try
            {
                object objEnvio = null;

                // Both recognised versions build the same request. For any other Versao, objEnvio
                // stays null and the literal null is posted.
                if (Configuracao.Versao == "1.00")
                {
                    objEnvio = new Virtual.BLL.PEF.Extratta.Versao1.IntegrarCliente().GerarIntegrarCliente(Grupo, Empresa, CnpjCpfCodigoFilialMatriz, Configuracao.Login.Senha, pCnpjCpfCodigo, null);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    objEnvio = new Virtual.BLL.PEF.Extratta.Versao1.IntegrarCliente().GerarIntegrarCliente(Grupo, Empresa, CnpjCpfCodigoFilialMatriz, Configuracao.Login.Senha, pCnpjCpfCodigo, null);
                }

                // Posts to Cliente/Integrar. A transport failure makes the processing call below
                // throw, which leads straight to the catch.
                retornoWSExtratta retornoWS = TransmitirExtratta(objEnvio, "Cliente/Integrar", Configuracao.UrlWebService);

                RetornoWSAdministradora retornoWSAdm = ProcessarRetornoIntegrarCliente(retornoWS);

                try
                {
                    // Gravar runs only when a reply body exists, and every exception it raises is
                    // ignored, so storage problems do not change the result.
                    if (retornoWSAdm.ArquivoRetorno != null)
                    {
                        DrateVio.Virtual.BLL.ValePedagio_Arquivo.Gravar(conexao, Grupo, Empresa,
                        Filial, Unidade, DiferenciadorSequencia, Sequencia,
                        retornoWSAdm.AdministradoraPEF, TipoProcessamento.IntegraCliente, pCnpjCpfCodigo, (retornoWSAdm.Mensagens != null && retornoWSAdm.Mensagens.Where(x => x.Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? 99 : 0), retornoWSAdm.MensagemCompleta, retornoWSAdm.ArquivoEnvio, retornoWSAdm.ArquivoRetorno, true);
                    }
                }
                catch { }

                // SaveXml is outside the inner try, so a file-system failure here does turn the
                // call into Erro.
                SaveXml("IntegrarCliente", Sequencia.ToString(), (string)retornoWSAdm.ArquivoEnvio, (string)retornoWSAdm.ArquivoRetorno);

                // The outcome is judged from the first and only message produced by
                // ProcessarRetornoIntegrarCliente.
                if (retornoWSAdm.Mensagens.FirstOrDefault().Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                {
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Confirmado;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                }

                // Both success and refusal replies carry Mensagem as description, so Extratta's
                // text is returned either way.
                retornoWSAdm.Mensagens.ForEach(x =>
                {
                    retornoWSDrateVio.MensagemCompleta += x.Descricao;
                });
            }
            catch (Exception ex)
            {
                // Also reached on transport failure, because the processing method throws in that
                // case. The message goes to the console and to the connection log together with
                // the stack trace.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)CodigoRetornoDrateVio.ErroGenerico;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Same steps as the other registration processors. It throws on transport error, parses
        /// the body, maps Sucesso to one message whose description is the reply's Mensagem in both
        /// outcomes, and attaches both JSON bodies.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoIntegrarCliente(retornoWSExtratta pRetornoWS)
        {
            RetornoWSAdministradora pRetornoWSAdministradora = new RetornoWSAdministradora(Virtual.Types.PEF.Enums.Adiministradora.Extratta);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro)
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);

            DrateVio.Virtual.Types.PEF.Extratta.Versao1.retIntegrarCliente resultadoPrincipal = new JavaScriptSerializer().Deserialize<DrateVio.Virtual.Types.PEF.Extratta.Versao1.retIntegrarCliente>(pRetornoWS.jsonRetorno);

            if (resultadoPrincipal.Sucesso)
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }
            mensagemRetorno.Descricao = resultadoPrincipal.Mensagem;

            pRetornoWSAdministradora.Mensagens.Add(mensagemRetorno);

            string[] complementoMensagens = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            pRetornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoWSAdministradora.TagRetorno = null;

            return pRetornoWSAdministradora;
        }

        /// <summary>
        /// Registers a contracting branch by its CNPJ/CPF code. It follows the same build, send,
        /// store and report steps as IntegrarClient, but uses the Filial/Integrar method and the
        /// IntegraFilial processing type. IntegrarViagem calls it only when the contracting branch
        /// differs from the headquarters.
        /// </summary>
        public RetornoValePedagio IntegrarFilial(string pCnpjCpfCodigo)
        {
            DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true)
            {
                Grupo = Grupo,
                Empresa = Empresa,
                Filial = Filial,
                Unidade = Unidade,
                DiferenciadorSequencia = DiferenciadorSequencia,
                Sequencia = Sequencia
            };

            try
            {
                object objEnvio = null;

                // The two version branches are identical; an unrecognised Versao leaves objEnvio
                // null.
                if (Configuracao.Versao == "1.00")
                {
                    objEnvio = new Virtual.BLL.PEF.Extratta.Versao1.IntegrarFilial().GerarIntegrarFilial(Grupo, Empresa, CnpjCpfCodigoFilialMatriz, Configuracao.Login.Senha, pCnpjCpfCodigo);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    objEnvio = new Virtual.BLL.PEF.Extratta.Versao1.IntegrarFilial().GerarIntegrarFilial(Grupo, Empresa, CnpjCpfCodigoFilialMatriz, Configuracao.Login.Senha, pCnpjCpfCodigo);
                }

                retornoWSExtratta retornoWS = TransmitirExtratta(objEnvio, "Filial/Integrar", Configuracao.UrlWebService);

                RetornoWSAdministradora retornoWSAdm = ProcessarRetornoIntegrarFilial(retornoWS);

                try
                {
                    // The identifying code is stored with the exchange, so the record shows which
                    // branch was sent, while the key fields are the constructor's.
                    if (retornoWSAdm.ArquivoRetorno != null)
                    {
                        DrateVio.Virtual.BLL.ValePedagio_Arquivo.Gravar(conexao, Grupo, Empresa,
                        Filial, Unidade, DiferenciadorSequencia, Sequencia,
                        retornoWSAdm.AdministradoraPEF, TipoProcessamento.IntegraFilial, pCnpjCpfCodigo, (retornoWSAdm.Mensagens != null && retornoWSAdm.Mensagens.Where(x => x.Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? 99 : 0), retornoWSAdm.MensagemCompleta, retornoWSAdm.ArquivoEnvio, retornoWSAdm.ArquivoRetorno, true);
                    }
                }
                catch { }

                // Files take the constructor's Sequencia as name part, so all registrations for
                // one voucher share it and are told apart by the operation context.
                SaveXml("IntegrarFilial", Sequencia.ToString(), (string)retornoWSAdm.ArquivoEnvio, (string)retornoWSAdm.ArquivoRetorno);

                if (retornoWSAdm.Mensagens.FirstOrDefault().Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                {
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Confirmado;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                }

                retornoWSAdm.Mensagens.ForEach(x =>
                {
                    retornoWSDrateVio.MensagemCompleta += x.Descricao;
                });
            }
            catch (Exception ex)
            {
                // Exceptions never leave this method; IntegrarViagem sees them only as an Erro
                // result and logs the returned message.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)CodigoRetornoDrateVio.ErroGenerico;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Turns the branch registration reply into one message. Sucesso alone decides the type,
        /// and Mensagem is kept as description in both outcomes.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoIntegrarFilial(retornoWSExtratta pRetornoWS)
        {
            RetornoWSAdministradora pRetornoWSAdministradora = new RetornoWSAdministradora(Virtual.Types.PEF.Enums.Adiministradora.Extratta);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro)
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);

            DrateVio.Virtual.Types.PEF.Extratta.Versao1.retIntegrarFilial resultadoPrincipal = new JavaScriptSerializer().Deserialize<DrateVio.Virtual.Types.PEF.Extratta.Versao1.retIntegrarFilial>(pRetornoWS.jsonRetorno);

            if (resultadoPrincipal.Sucesso)
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }
            mensagemRetorno.Descricao = resultadoPrincipal.Mensagem;

            pRetornoWSAdministradora.Mensagens.Add(mensagemRetorno);

            string[] complementoMensagens = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            pRetornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoWSAdministradora.TagRetorno = null;

            return pRetornoWSAdministradora;
        }

        /// <summary>
        /// Registers a driver by CNPJ/CPF code with Motorista/Integrar. IntegrarViagem calls
        /// VincularCartao for the same code only when this returns something other than Erro, so a
        /// failed registration here also skips card linking.
        /// </summary>
        public RetornoValePedagio IntegrarMotorista(string pCnpjCpfCodigo)
        {
            DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true)
            {
                Grupo = Grupo,
                Empresa = Empresa,
                Filial = Filial,
                Unidade = Unidade,
                DiferenciadorSequencia = DiferenciadorSequencia,
                Sequencia = Sequencia
            };

            try
            {
                object objEnvio = null;

                // The two version branches are identical, and null is passed as the last argument
                // in both of them.
                if (Configuracao.Versao == "1.00")
                {
                    objEnvio = new Virtual.BLL.PEF.Extratta.Versao1.IntegrarMotorista().GerarIntegrarMotorista(Grupo, Empresa, CnpjCpfCodigoFilialMatriz, Configuracao.Login.Senha, pCnpjCpfCodigo, null);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    objEnvio = new Virtual.BLL.PEF.Extratta.Versao1.IntegrarMotorista().GerarIntegrarMotorista(Grupo, Empresa, CnpjCpfCodigoFilialMatriz, Configuracao.Login.Senha, pCnpjCpfCodigo, null);
                }

                retornoWSExtratta retornoWS = TransmitirExtratta(objEnvio, "Motorista/Integrar", Configuracao.UrlWebService);

                // Throws on transport failure, which the outer catch reports together with the
                // stack trace in the connection log.
                RetornoWSAdministradora retornoWSAdm = ProcessarRetornoIntegrarMotorista(retornoWS);

                try
                {
                    if (retornoWSAdm.ArquivoRetorno != null)
                    {
                        // The driver's code is stored with the exchange, with status 99 when the
                        // reply held an error message.
                        DrateVio.Virtual.BLL.ValePedagio_Arquivo.Gravar(conexao, Grupo, Empresa,
                        Filial, Unidade, DiferenciadorSequencia, Sequencia,
                        retornoWSAdm.AdministradoraPEF, TipoProcessamento.IntegraMotorista, pCnpjCpfCodigo, (retornoWSAdm.Mensagens != null && retornoWSAdm.Mensagens.Where(x => x.Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? 99 : 0), retornoWSAdm.MensagemCompleta, retornoWSAdm.ArquivoEnvio, retornoWSAdm.ArquivoRetorno, true);
                    }
                }
                catch { }

                SaveXml("IntegrarMotorista", Sequencia.ToString(), (string)retornoWSAdm.ArquivoEnvio, (string)retornoWSAdm.ArquivoRetorno);

                // Only the first message is checked; the processor never adds more than one.
                if (retornoWSAdm.Mensagens.FirstOrDefault().Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                {
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Confirmado;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                }

                retornoWSAdm.Mensagens.ForEach(x =>
                {
                    retornoWSDrateVio.MensagemCompleta += x.Descricao;
                });
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)CodigoRetornoDrateVio.ErroGenerico;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Turns the driver registration reply into one message. Sucesso alone decides the type,
        /// and Mensagem becomes the description in both outcomes.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoIntegrarMotorista(retornoWSExtratta pRetornoWS)
        {
            RetornoWSAdministradora pRetornoWSAdministradora = new RetornoWSAdministradora(Virtual.Types.PEF.Enums.Adiministradora.Extratta);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro)
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);

            DrateVio.Virtual.Types.PEF.Extratta.Versao1.retIntegrarMotorista resultadoPrincipal = new JavaScriptSerializer().Deserialize<DrateVio.Virtual.Types.PEF.Extratta.Versao1.retIntegrarMotorista>(pRetornoWS.jsonRetorno);

            if (resultadoPrincipal.Sucesso)
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }
            mensagemRetorno.Descricao = resultadoPrincipal.Mensagem;

            pRetornoWSAdministradora.Mensagens.Add(mensagemRetorno);

            string[] complementoMensagens = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            pRetornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoWSAdministradora.TagRetorno = null;

            return pRetornoWSAdministradora;
        }

        /// <summary>
        /// Registers an owner together with the plate of the vehicle or trailer they own. The plate
        /// goes into the request, but only the owner code is stored with the exchange.
        /// IntegrarViagem calls it for the vehicle owner and for each trailer owner who differs
        /// from that vehicle owner.
        /// </summary>
        public RetornoValePedagio IntegrarProprietario(string pCnpjCpfCodigo, string pPlaca)
        {
            DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true)
            {
                Grupo = Grupo,
                Empresa = Empresa,
                Filial = Filial,
                Unidade = Unidade,
                DiferenciadorSequencia = DiferenciadorSequencia,
                Sequencia = Sequencia
            };

            try
            {
                object objEnvio = null;

                // Both versions pass the owner code and plate to the same builder.
                if (Configuracao.Versao == "1.00")
                {
                    objEnvio = new Virtual.BLL.PEF.Extratta.Versao1.IntegrarProprietario().GerarIntegrarProprietario(Grupo, Empresa, CnpjCpfCodigoFilialMatriz, Configuracao.Login.Senha, pCnpjCpfCodigo, pPlaca);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    objEnvio = new Virtual.BLL.PEF.Extratta.Versao1.IntegrarProprietario().GerarIntegrarProprietario(Grupo, Empresa, CnpjCpfCodigoFilialMatriz, Configuracao.Login.Senha, pCnpjCpfCodigo, pPlaca);
                }

                // Posts to Proprietario/Integrar; the same endpoint is used for every owner of one
                // trip, once per call.
                retornoWSExtratta retornoWS = TransmitirExtratta(objEnvio, "Proprietario/Integrar", Configuracao.UrlWebService);

                RetornoWSAdministradora retornoWSAdm = ProcessarRetornoIntegrarProprietario(retornoWS);

                try
                {
                    if (retornoWSAdm.ArquivoRetorno != null)
                    {
                        // The stored exchange records the owner code, not the plate, as
                        // identifier.
                        DrateVio.Virtual.BLL.ValePedagio_Arquivo.Gravar(conexao, Grupo, Empresa,
                        Filial, Unidade, DiferenciadorSequencia, Sequencia,
                        retornoWSAdm.AdministradoraPEF, TipoProcessamento.IntegraProprietario, pCnpjCpfCodigo, (retornoWSAdm.Mensagens != null && retornoWSAdm.Mensagens.Where(x => x.Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? 99 : 0), retornoWSAdm.MensagemCompleta, retornoWSAdm.ArquivoEnvio, retornoWSAdm.ArquivoRetorno, true);
                    }
                }
                catch { }

                SaveXml("IntegrarProprietario", Sequencia.ToString(), (string)retornoWSAdm.ArquivoEnvio, (string)retornoWSAdm.ArquivoRetorno);

                if (retornoWSAdm.Mensagens.FirstOrDefault().Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                {
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Confirmado;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                }

                retornoWSAdm.Mensagens.ForEach(x =>
                {
                    retornoWSDrateVio.MensagemCompleta += x.Descricao;
                });
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)CodigoRetornoDrateVio.ErroGenerico;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Turns the owner registration reply into one message. Sucesso alone decides the type, and
        /// Mensagem becomes the description in both outcomes.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoIntegrarProprietario(retornoWSExtratta pRetornoWS)
        {
            RetornoWSAdministradora pRetornoWSAdministradora = new RetornoWSAdministradora(Virtual.Types.PEF.Enums.Adiministradora.Extratta);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro)
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);

            DrateVio.Virtual.Types.PEF.Extratta.Versao1.retIntegrarProprietario resultadoPrincipal = new JavaScriptSerializer().Deserialize<DrateVio.Virtual.Types.PEF.Extratta.Versao1.retIntegrarProprietario>(pRetornoWS.jsonRetorno);

            if (resultadoPrincipal.Sucesso)
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }
            mensagemRetorno.Descricao = resultadoPrincipal.Mensagem;

            pRetornoWSAdministradora.Mensagens.Add(mensagemRetorno);

            string[] complementoMensagens = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            pRetornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoWSAdministradora.TagRetorno = null;

            return pRetornoWSAdministradora;
        }

        /// <summary>
        /// Registers one plate with Veiculo/Integrar. IntegrarViagem calls it for the vehicle and
        /// for each of up to three trailers whose plate is filled.
        /// </summary>
        public RetornoValePedagio IntegrarVeiculo(string pPlacaVeiculo)
        {
            DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true)
            {
                Grupo = Grupo,
                Empresa = Empresa,
                Filial = Filial,
                Unidade = Unidade,
                DiferenciadorSequencia = DiferenciadorSequencia,
                Sequencia = Sequencia
            };

            try
            {
                object objEnvio = null;

                // Both versions build the request from the plate and the headquarters document.
                if (Configuracao.Versao == "1.00")
                {
                    objEnvio = new Virtual.BLL.PEF.Extratta.Versao1.IntegrarVeiculo().GerarIntegrarVeiculo(Grupo, Empresa, CnpjCpfCodigoFilialMatriz, Configuracao.Login.Senha, pPlacaVeiculo);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    objEnvio = new Virtual.BLL.PEF.Extratta.Versao1.IntegrarVeiculo().GerarIntegrarVeiculo(Grupo, Empresa, CnpjCpfCodigoFilialMatriz, Configuracao.Login.Senha, pPlacaVeiculo);
                }

                retornoWSExtratta retornoWS = TransmitirExtratta(objEnvio, "Veiculo/Integrar", Configuracao.UrlWebService);

                RetornoWSAdministradora retornoWSAdm = ProcessarRetornoIntegrarVeiculo(retornoWS);

                try
                {
                    if (retornoWSAdm.ArquivoRetorno != null)
                    {
                        // Here the plate itself is the identifier stored with the exchange.
                        DrateVio.Virtual.BLL.ValePedagio_Arquivo.Gravar(conexao, Grupo, Empresa,
                        Filial, Unidade, DiferenciadorSequencia, Sequencia,
                        retornoWSAdm.AdministradoraPEF, TipoProcessamento.IntegraVeiculo, pPlacaVeiculo, (retornoWSAdm.Mensagens != null && retornoWSAdm.Mensagens.Where(x => x.Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? 99 : 0), retornoWSAdm.MensagemCompleta, retornoWSAdm.ArquivoEnvio, retornoWSAdm.ArquivoRetorno, true);
                    }
                }
                catch { }

                SaveXml("IntegrarVeiculo", Sequencia.ToString(), (string)retornoWSAdm.ArquivoEnvio, (string)retornoWSAdm.ArquivoRetorno);

                // Refusals are reported as Erro, but IntegrarViagem only logs them and goes on
                // with the trip.
                if (retornoWSAdm.Mensagens.FirstOrDefault().Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                {
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Confirmado;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                }

                retornoWSAdm.Mensagens.ForEach(x =>
                {
                    retornoWSDrateVio.MensagemCompleta += x.Descricao;
                });
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)CodigoRetornoDrateVio.ErroGenerico;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Turns the vehicle registration reply into one message. Sucesso alone decides the type,
        /// and Mensagem becomes the description in both outcomes.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoIntegrarVeiculo(retornoWSExtratta pRetornoWS)
        {
            RetornoWSAdministradora pRetornoWSAdministradora = new RetornoWSAdministradora(Virtual.Types.PEF.Enums.Adiministradora.Extratta);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro)
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);

            DrateVio.Virtual.Types.PEF.Extratta.Versao1.retIntegrarVeiculo resultadoPrincipal = new JavaScriptSerializer().Deserialize<DrateVio.Virtual.Types.PEF.Extratta.Versao1.retIntegrarVeiculo>(pRetornoWS.jsonRetorno);

            if (resultadoPrincipal.Sucesso)
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }
            mensagemRetorno.Descricao = resultadoPrincipal.Mensagem;

            pRetornoWSAdministradora.Mensagens.Add(mensagemRetorno);

            string[] complementoMensagens = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            pRetornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoWSAdministradora.TagRetorno = null;

            return pRetornoWSAdministradora;
        }

        /// <summary>
        /// Classe Construtora.
        /// </summary>
        public Extratta(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            // Must run before any operation. The key fields, configuration, service URL and
            // headquarters document set here are read by every public method.
            this.conexao = pConexao;
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.Filial = pFilial;
            this.Unidade = pUnidade;
            this.DiferenciadorSequencia = pDiferenciadorSequencia;
            this.Sequencia = pSequencia;

            // Configuration is looked up with the full record key. Its AmbienteEmissao decides
            // both the URL below and which headquarters CNPJ is used.
            this.Configuracao = DrateVio.Virtual.BLL.IntegracaoValePedagio.Configuracao.Carregar(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

            // The URL in the loaded configuration is replaced by the transmission URL registered
            // for Extratta in the configured environment, and all operations post to this value.
            this.Configuracao.UrlWebService = ContratoFrete.PegaUrlWebService(pConexao, DrateVio.Virtual.Types.PEF.Enums.Adiministradora.Extratta, Configuracao.AmbienteEmissao, Virtual.Types.PEF.Enums.Operacao.Transmissao);

            Virtual.BLL.Filial cFilial = new Virtual.BLL.Filial(conexao);
            // The headquarters branch of the group and company supplies the document sent as
            // CnpjCpfCodigoFilialMatriz.
            Virtual.Types.Filial cFilialMatriz = cFilial.SelectMatriz(conexao, Grupo, Empresa);

            // Without a headquarters row the field stays null, and registration requests are built
            // with a null document.
            if (cFilialMatriz.HasRow)
            {
                // In homologation the dedicated homologation CNPJ takes priority when it is
                // filled. Otherwise, and always outside homologation, the branch's Cnpj is used.
                if (Configuracao.AmbienteEmissao == Virtual.Types.Enums.Ambiente.Homologacao)
                {
                    if (!string.IsNullOrEmpty(cFilialMatriz.CnpjHomologacaoEfrete))
                    {
                        CnpjCpfCodigoFilialMatriz = cFilialMatriz.CnpjHomologacaoEfrete;
                    }
                    else
                    {
                        CnpjCpfCodigoFilialMatriz = cFilialMatriz.Cnpj;
                    }
                }
                else
                {
                    CnpjCpfCodigoFilialMatriz = cFilialMatriz.Cnpj;
                }
            }
        }

        /// <summary>
        /// Integrates the voucher's trip with Extratta after trying to register the parties it
        /// references. It reads the record and, when Roteirizar is 1, obtains a route id, calling
        /// ConsultarCustoPedagioRota if none is stored. It registers branch, client, owners,
        /// vehicles, driver and card, only logging each failure. Then it sends Viagem/Integrar,
        /// stores the exchange, throws on any refusal and saves the trip data. The result is
        /// Confirmado with trip id and value, or Erro with a message.
        /// </summary>
        public RetornoValePedagio IntegrarViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true)
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorSequencia = pDiferenciadorSequencia,
                Sequencia = pSequencia
            };

            try
            {
                ValePedagioSelectRetorno valePedagioSelectRetorno = DrateVio.Virtual.BLL.ValePedagio.SelectValePedagio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (valePedagioSelectRetorno.Erro)
                    throw new Exception(string.Format("{0}", valePedagioSelectRetorno.Mensagem));

                // Only a Roteirizar value of exactly 1 requires a route id; any other value skips
                // both checks below.
                if (valePedagioSelectRetorno.Roteirizar == 1)
                {
                    if (string.IsNullOrEmpty(valePedagioSelectRetorno.IdRoteirizacaoAdministradora))
                    {
                        // The lookup re-reads the record and persists the route id itself. The id
                        // is also copied into the local record, so the trip request built later
                        // sees it without another read.
                        RetornoValePedagio retornoConsultarCustoPedagioRota = this.ConsultarCustoPedagioRota(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                        // A failed lookup is returned unchanged, so the caller gets the lookup's
                        // message and generic error code instead of a trip result.
                        if (retornoConsultarCustoPedagioRota.SituacaoEnvio == SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("ConsultarCustoPedagioRota: {0}", retornoConsultarCustoPedagioRota.MensagemCompleta), TipoMensagemLog.Erro);
                            return retornoConsultarCustoPedagioRota;
                        }

                        valePedagioSelectRetorno.IdRoteirizacaoAdministradora = retornoConsultarCustoPedagioRota.IdRoteirizacaoAdministradora;
                    }

                    // Second check after any lookup: the trip is aborted if the route id is still
                    // empty, whatever the lookup reported.
                    if (string.IsNullOrEmpty(valePedagioSelectRetorno.IdRoteirizacaoAdministradora))
                    {
                        throw new Exception("Processo Abortado! Não foi possível definir o ID Roteirização.");
                    }
                }

                // Each registration group sits in its own try, so an exception in one group is
                // logged and the next group still runs. An exception inside a group skips the rest
                // of that group only. No group can stop the trip integration.
                try
                {
                    // The branch is registered only when the contracting CNPJ differs from the
                    // headquarters CNPJ; equal values skip the call.
                    if (valePedagioSelectRetorno.CnpjFilialMatriz != valePedagioSelectRetorno.CnpjFilialContratante)
                    {
                        RetornoValePedagio retornoIntegrarFilial = this.IntegrarFilial(valePedagioSelectRetorno.CnpjFilialContratante);
                        if (retornoIntegrarFilial.SituacaoEnvio == SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("IntegrarFilial: {0}, Retorno: {1}", valePedagioSelectRetorno.CnpjFilialContratante, retornoIntegrarFilial.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                }
                catch (Exception ex)
                {
                    conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                    conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                }
                
                try
                {
                    // The client sent is the contracting branch's CNPJ, registered on every trip
                    // even when it equals the headquarters CNPJ.
                    RetornoValePedagio retornoIntegrarCliente = this.IntegrarCliente(valePedagioSelectRetorno.CnpjFilialContratante);
                    if (retornoIntegrarCliente.SituacaoEnvio == SituacaoEnvio.Erro)
                    {
                        conexao.WriteLineLog(string.Format("IntegrarCliente: {0}, Retorno: {1}", valePedagioSelectRetorno.CnpjFilialContratante, retornoIntegrarCliente.MensagemCompleta), TipoMensagemLog.Erro);
                    }
                }
                catch (Exception ex)
                {
                    conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                    conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                }

                try
                {
                    // The vehicle owner is sent when known. Each trailer owner is sent only when
                    // present and different from the vehicle owner. Trailer owners are not
                    // compared with each other, so one owner of trailers 1 and 2 is sent twice.
                    if (!string.IsNullOrEmpty(valePedagioSelectRetorno.CnpjCpfCodigoProprietarioVeiculo))
                    {
                        RetornoValePedagio retornoIntegrarProprietario = this.IntegrarProprietario(valePedagioSelectRetorno.CnpjCpfCodigoProprietarioVeiculo, valePedagioSelectRetorno.Veiculo);
                        if (retornoIntegrarProprietario.SituacaoEnvio == SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("IntegrarProprietario: {0}, Retorno: {1}", valePedagioSelectRetorno.CnpjCpfCodigoProprietarioVeiculo, retornoIntegrarProprietario.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                    if (!string.IsNullOrEmpty(valePedagioSelectRetorno.CnpjCpfCodigoProprietarioCarreta1) && valePedagioSelectRetorno.CnpjCpfCodigoProprietarioCarreta1 != valePedagioSelectRetorno.CnpjCpfCodigoProprietarioVeiculo)
                    {
                        RetornoValePedagio retornoIntegrarProprietario = this.IntegrarProprietario(valePedagioSelectRetorno.CnpjCpfCodigoProprietarioCarreta1, valePedagioSelectRetorno.Carreta1);
                        if (retornoIntegrarProprietario.SituacaoEnvio == SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("IntegrarProprietario: {0}, Retorno: {1}", valePedagioSelectRetorno.CnpjCpfCodigoProprietarioCarreta1, retornoIntegrarProprietario.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                    if (!string.IsNullOrEmpty(valePedagioSelectRetorno.CnpjCpfCodigoProprietarioCarreta2) && valePedagioSelectRetorno.CnpjCpfCodigoProprietarioCarreta2 != valePedagioSelectRetorno.CnpjCpfCodigoProprietarioVeiculo)
                    {
                        RetornoValePedagio retornoIntegrarProprietario = this.IntegrarProprietario(valePedagioSelectRetorno.CnpjCpfCodigoProprietarioCarreta2, valePedagioSelectRetorno.Carreta2);
                        if (retornoIntegrarProprietario.SituacaoEnvio == SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("IntegrarProprietario: {0}, Retorno: {1}", valePedagioSelectRetorno.CnpjCpfCodigoProprietarioCarreta2, retornoIntegrarProprietario.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                    if (!string.IsNullOrEmpty(valePedagioSelectRetorno.CnpjCpfCodigoProprietarioCarreta3) && valePedagioSelectRetorno.CnpjCpfCodigoProprietarioCarreta3 != valePedagioSelectRetorno.CnpjCpfCodigoProprietarioVeiculo)
                    {
                        RetornoValePedagio retornoIntegrarProprietario = this.IntegrarProprietario(valePedagioSelectRetorno.CnpjCpfCodigoProprietarioCarreta3, valePedagioSelectRetorno.Carreta3);
                        if (retornoIntegrarProprietario.SituacaoEnvio == SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("IntegrarProprietario: {0}, Retorno: {1}", valePedagioSelectRetorno.CnpjCpfCodigoProprietarioCarreta3, retornoIntegrarProprietario.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                }
                catch (Exception ex)
                {
                    conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                    conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                }
                
                try
                {
                    // Vehicle and trailers are registered by plate, each only when its plate is
                    // filled. Repeated plates are not checked.
                    if (!string.IsNullOrEmpty(valePedagioSelectRetorno.Veiculo))
                    {
                        RetornoValePedagio retornoIntegrarVeiculo = IntegrarVeiculo(valePedagioSelectRetorno.Veiculo);
                        if (retornoIntegrarVeiculo.SituacaoEnvio == SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("IntegrarVeiculo: {0}, Retorno: {1}", valePedagioSelectRetorno.Veiculo, retornoIntegrarVeiculo.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                    if (!string.IsNullOrEmpty(valePedagioSelectRetorno.Carreta1))
                    {
                        RetornoValePedagio retornoIntegrarVeiculo = IntegrarVeiculo(valePedagioSelectRetorno.Carreta1);
                        if (retornoIntegrarVeiculo.SituacaoEnvio == SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("IntegrarVeiculo: {0}, Retorno: {1}", valePedagioSelectRetorno.Carreta1, retornoIntegrarVeiculo.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                    if (!string.IsNullOrEmpty(valePedagioSelectRetorno.Carreta2))
                    {
                        RetornoValePedagio retornoIntegrarVeiculo = IntegrarVeiculo(valePedagioSelectRetorno.Carreta2);
                        if (retornoIntegrarVeiculo.SituacaoEnvio == SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("IntegrarVeiculo: {0}, Retorno: {1}", valePedagioSelectRetorno.Carreta2, retornoIntegrarVeiculo.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                    if (!string.IsNullOrEmpty(valePedagioSelectRetorno.Carreta3))
                    {
                        RetornoValePedagio retornoIntegrarVeiculo = IntegrarVeiculo(valePedagioSelectRetorno.Carreta3);
                        if (retornoIntegrarVeiculo.SituacaoEnvio == SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("IntegrarVeiculo: {0}, Retorno: {1}", valePedagioSelectRetorno.Carreta3, retornoIntegrarVeiculo.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                }
                catch (Exception ex)
                {
                    conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                    conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                }
                
                try
                {
                    // The driver is sent even when Motorista is empty. The card is linked only
                    // when driver registration did not end in Erro.
                    RetornoValePedagio retornoIntegrarMotorista = IntegrarMotorista(valePedagioSelectRetorno.Motorista);
                    if (retornoIntegrarMotorista.SituacaoEnvio == SituacaoEnvio.Erro)
                    {
                        conexao.WriteLineLog(string.Format("IntegrarMotorista: {0}, Retorno: {1}", valePedagioSelectRetorno.Motorista, retornoIntegrarMotorista.MensagemCompleta), TipoMensagemLog.Erro);
                    }
                    else
                    {
                        RetornoValePedagio retornoVincularCartao = VincularCartao(valePedagioSelectRetorno.Motorista);
                        if (retornoVincularCartao.SituacaoEnvio == SituacaoEnvio.Erro)
                        {
                            conexao.WriteLineLog(string.Format("VincularCartao: {0}, Retorno: {1}", valePedagioSelectRetorno.Motorista, retornoVincularCartao.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                }
                catch (Exception ex)
                {
                    conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                    conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                }

                object objEnvio = null;

                // The request is built from the record read above, including any route id obtained
                // during this call.
                objEnvio = new BLL.IntegracaoValePedagio.Extratta.IntegrarViagem().GerarIntegrarViagem(valePedagioSelectRetorno, Configuracao);

                retornoWSExtratta retornoWS = TransmitirExtratta(objEnvio, "Viagem/Integrar", Configuracao.UrlWebService);

                // Throws on a transport error before anything is stored, and the outer catch
                // reports it as Erro.
                RetornoWSAdministradora retornoWSAdm = ProcessarRetornoIntegrarViagem(retornoWS);

                // Stored before the refusal check, so refused trips still leave a record of the
                // exchange; 99 marks a reply with an error message.
                DrateVio.Virtual.BLL.ValePedagio_Arquivo.Gravar(conexao, pGrupo, pEmpresa,
                    pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                    retornoWSAdm.AdministradoraPEF, TipoProcessamento.IntegraViagem, null, (retornoWSAdm.Mensagens != null && retornoWSAdm.Mensagens.Where(x => x.Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? 99 : 0),
                    retornoWSAdm.MensagemCompleta,
                    retornoWSAdm.ArquivoEnvio,
                    retornoWSAdm.ArquivoRetorno, true);

                SaveXml("IntegrarViagem", pSequencia.ToString(), (string)retornoWSAdm.ArquivoEnvio, (string)retornoWSAdm.ArquivoRetorno);

                // Any Erro message makes this throw. That leaves the voucher unsaved and reports
                // Extratta's text through the catch.
                this.ProcessaMensagensAdministradora(retornoWSAdm);

                // This runs only for accepted trips. It stores the trip id, protocol and value,
                // and sets SituacaoInterno to Emitido. The route identifier argument is null
                // here.
                RetornoValePedagioProcessarTransmitir retornoValePedagioSalvar = DrateVio.Virtual.BLL.ValePedagio.ValePedagioProcessarTransmitir(conexao, pGrupo: pGrupo, pEmpresa: pEmpresa, pFilial: pFilial, pUnidade: pUnidade, pDiferenciadorSequencia: pDiferenciadorSequencia, pSequencia: pSequencia, pTipoProcessamento: TipoProcessamento.IntegraViagem, pIdViagemAdministradora: retornoWSAdm.IdViagemAdministradora, pDtTransmissao: DrateVio.Virtual.BLL.Generico.DataHoraServidor(conexao), pProtocolo: retornoWSAdm.NumeroProtocolo, pSituacaoInterno: (int)SituacaoInterno.Emitido, pSituacaoAdministradora: null, pValor: Convert.ToDecimal(retornoWSAdm.PedagioValor, new CultureInfo("pt-BR")), pConfirmado: null, pIdRoteirizacaoAdministradora: null);
                // A failed save after an accepted integration is still reported as Erro, even
                // though Extratta accepted the trip.
                if (retornoValePedagioSalvar.erro)
                {
                    string msgErro = string.Format("Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {0}.", retornoValePedagioSalvar.mensagem);
                    LogProvider.LogAtual.AddMensagem(msgErro, TipoMensagemLog.Erro);
                    throw new Exception(msgErro);
                }

                // MensagemCompleta is not filled on success; the result carries status, trip id
                // and the value as pt-BR text.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Confirmado;
                retornoWSDrateVio.IdViagemAdministradora = retornoWSAdm.IdViagemAdministradora;
                retornoWSDrateVio.ValorPedagio = retornoWSAdm.PedagioValor;
            }
            catch (Exception ex)
            {
                // Every failure after the record read, including refusals raised by
                // ProcessaMensagensAdministradora, is reported here with the generic error code.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)CodigoRetornoDrateVio.ErroGenerico;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Turns refusals into an exception. Each Erro message adds its description followed by
        /// "\r\n" and a line break, and a non-empty result is thrown as one message. Because each
        /// entry adds line breaks even when Descricao is null or empty, a single Erro message
        /// always causes the throw. Messages of other types are ignored, and with no Erro message
        /// the method returns normally.
        /// </summary>
        private void ProcessaMensagensAdministradora(RetornoWSAdministradora pRetornoWS)
        {
            StringBuilder sbErros = new StringBuilder();

            foreach (var msg in pRetornoWS.Mensagens)
            {
                if (msg.Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro)
                {
                    sbErros.AppendLine(string.Format("{0}\r\n", msg.Descricao));
                }
            }

            if (sbErros.Length > 0)
                throw new Exception(sbErros.ToString());
        }

        /// <summary>
        /// Accepts the trip only when Sucesso is set, Objeto is present and it carries a trip id.
        /// Anything else, including a Sucesso reply without Objeto, becomes one Erro message with
        /// the reply's Mensagem.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoIntegrarViagem(retornoWSExtratta pRetornoWS)
        {
            RetornoWSAdministradora pRetornoWSAdministradora = new RetornoWSAdministradora(Virtual.Types.PEF.Enums.Adiministradora.Extratta);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro)
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);

            var resultadoPrincipal = new JavaScriptSerializer().Deserialize<DrateVio.Virtual.Types.PEF.Extratta.Versao1.retIntegrarViagem>(pRetornoWS.jsonRetorno);

            if (resultadoPrincipal.Sucesso && resultadoPrincipal.Objeto != null && resultadoPrincipal.Objeto.Idviagem.HasValue)
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                // The id goes through an int cast before formatting, so it is stored as plain
                // integer text.
                pRetornoWSAdministradora.IdViagemAdministradora = ((int)resultadoPrincipal.Objeto.Idviagem.Value).ToString();

                // Protocol and value are optional. Without Pedagio both stay unset, and without
                // Valor only the protocol is taken.
                if (resultadoPrincipal.Objeto.Pedagio != null)
                {
                    pRetornoWSAdministradora.NumeroProtocolo = resultadoPrincipal.Objeto.Pedagio.ProtocoloEnvioValePedagio;
                    if (resultadoPrincipal.Objeto.Pedagio.Valor.HasValue)
                    {
                        // The pt-BR text is read back with the same culture when IntegrarViagem
                        // saves the value.
                        pRetornoWSAdministradora.PedagioValor = resultadoPrincipal.Objeto.Pedagio.Valor.Value.ToString(new CultureInfo("pt-BR"));
                    }
                }
            }
            else
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro;
                mensagemRetorno.CodigoErroAdministradora = null;
                mensagemRetorno.Descricao = resultadoPrincipal.Mensagem;
            }
            pRetornoWSAdministradora.Mensagens.Add(mensagemRetorno);

            string[] complementoMensagens = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            pRetornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoWSAdministradora.TagRetorno = null;

            return pRetornoWSAdministradora;
        }

        /// <summary>
        /// Turns the card-linking reply into one message. Sucesso alone decides the type, and
        /// Mensagem becomes the description in both outcomes.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoVincularCartao(retornoWSExtratta pRetornoWS)
        {
            RetornoWSAdministradora pRetornoWSAdministradora = new RetornoWSAdministradora(Virtual.Types.PEF.Enums.Adiministradora.Extratta);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();

            if (pRetornoWS.erro)
                throw new Exception("Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem);

            DrateVio.Virtual.Types.PEF.Extratta.Versao1.retVincularCartao resultadoPrincipal = new JavaScriptSerializer().Deserialize<DrateVio.Virtual.Types.PEF.Extratta.Versao1.retVincularCartao>(pRetornoWS.jsonRetorno);

            if (resultadoPrincipal.Sucesso)
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }
            mensagemRetorno.Descricao = resultadoPrincipal.Mensagem;

            pRetornoWSAdministradora.Mensagens.Add(mensagemRetorno);

            string[] complementoMensagens = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            pRetornoWSAdministradora.ArquivoEnvio = pRetornoWS.jsonEnvio;
            pRetornoWSAdministradora.ArquivoRetorno = pRetornoWS.jsonRetorno;
            pRetornoWSAdministradora.TagRetorno = null;

            return pRetornoWSAdministradora;
        }


        /// <summary>
        /// Links a person's registered card to them at Extratta. The card is read locally: it is
        /// the first entry for the code that belongs to Extratta, is marked default, is active and
        /// is meant for freight contracts or toll vouchers. With no such card the method returns
        /// Erro at once without calling the service. Otherwise it follows the same send, store and
        /// report steps as the registration methods.
        /// </summary>
        public RetornoValePedagio VincularCartao(string pCnpjCpfCodigo)
        {
            DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true)
            {
                Grupo = Grupo,
                Empresa = Empresa,
                Filial = Filial,
                Unidade = Unidade,
                DiferenciadorSequencia = DiferenciadorSequencia,
                Sequencia = Sequencia
            };

            try
            {
                // Select returns the cards of the code. Among the matching entries, FirstOrDefault
                // picks the first in the order Select produced.
                Cadastro_Cartao cCadastroCartao = new DrateVio.Virtual.BLL.Cadastro_Cartao(conexao)
                    .Select(pCnpjCpfCodigo)
                    .Where(x => x.Administradora == (int)Virtual.Types.PEF.Enums.Adiministradora.Extratta
                            && x.Padrao == (int)BOOLEANO.SIM
                            && x.AtivoInativo == (int)Situacao.Ativo
                            && (new List<int> { (int)Virtual.Types.Enums.Utilizacao.ContratoFrete, (int)Virtual.Types.Enums.Utilizacao.ValePedagio }).Contains(x.Utilizacao))
                    .FirstOrDefault();

                // The early return skips both stores and the console and log output, so a missing
                // card leaves no exchange record.
                if (cCadastroCartao == null)
                {
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                    retornoWSDrateVio.CodigoSituacaoDrateVio = (int)CodigoRetornoDrateVio.ErroGenerico;
                    retornoWSDrateVio.MensagemCompleta = "Processo Abortado! Proprietário não possui cartão configurado.";
                    return retornoWSDrateVio;
                }

                object objEnvio = null;

                // Both version branches send the card number found above together with the
                // person's code.
                if (Configuracao.Versao == "1.00")
                {
                    objEnvio = new Virtual.BLL.PEF.Extratta.Versao1.VincularCartao().GerarVincularCartao(Grupo, Filial, CnpjCpfCodigoFilialMatriz, Configuracao.Login.Senha, pCnpjCpfCodigo, cCadastroCartao.Numero);
                }
                else if (Configuracao.Versao == "2.00")
                {
                    objEnvio = new Virtual.BLL.PEF.Extratta.Versao1.VincularCartao().GerarVincularCartao(Grupo, Filial, CnpjCpfCodigoFilialMatriz, Configuracao.Login.Senha, pCnpjCpfCodigo, cCadastroCartao.Numero);
                }

                // Posts to Cartoes/VincularCartao on the configured base URL.
                retornoWSExtratta retornoWS = TransmitirExtratta(objEnvio, "Cartoes/VincularCartao", Configuracao.UrlWebService);

                RetornoWSAdministradora retornoWSAdm = ProcessarRetornoVincularCartao(retornoWS);

                try
                {
                    // As in the registration methods, storing the exchange is best effort and its
                    // failures are ignored.
                    if (retornoWSAdm.ArquivoRetorno != null)
                    {
                        DrateVio.Virtual.BLL.ValePedagio_Arquivo.Gravar(conexao, Grupo, Empresa,
                        Filial, Unidade, DiferenciadorSequencia, Sequencia,
                        retornoWSAdm.AdministradoraPEF, TipoProcessamento.VincularCartao, pCnpjCpfCodigo, (retornoWSAdm.Mensagens != null && retornoWSAdm.Mensagens.Where(x => x.Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0 ? 99 : 0), retornoWSAdm.MensagemCompleta, retornoWSAdm.ArquivoEnvio, retornoWSAdm.ArquivoRetorno, true);
                    }
                }
                catch { }

                SaveXml("VincularCartao", Sequencia.ToString(), (string)retornoWSAdm.ArquivoEnvio, (string)retornoWSAdm.ArquivoRetorno);

                // The outcome comes from the single message the card processor adds.
                if (retornoWSAdm.Mensagens.FirstOrDefault().Tipo == Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                {
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Confirmado;
                }
                else
                {
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                }

                retornoWSAdm.Mensagens.ForEach(x =>
                {
                    retornoWSDrateVio.MensagemCompleta += x.Descricao;
                });
            }
            catch (Exception ex)
            {
                // Transport, parse and file failures end here, and the message goes to the console
                // and to the connection log.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Erro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)CodigoRetornoDrateVio.ErroGenerico;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }
    }
}
