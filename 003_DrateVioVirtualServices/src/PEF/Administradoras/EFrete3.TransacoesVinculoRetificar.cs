/*
 * Wraps eFrete web-service operations for a freight payment document (PEF): querying CIOT
 * transactions, requesting a transport link, and rectifying a transport operation, plus converting
 * a PDF reply. Each public method builds a RetornoWSDrateVio, calls Login, builds the request with
 * its Gerar* method, sets up a PefService client, calls the service, and turns the reply into a
 * RetornoWSAdministradora with the matching ProcessarRetorno* method. The request and reply are
 * then saved with SaveXml, and the reply's message descriptions are joined into MensagemCompleta.
 * Any exception turns the result into an error with code 1 instead of reaching the caller. The
 * methods share the instance token, integrator hash, proxy, connection and Configuracao, which is
 * changed on each call.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Cache;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.OpenAccess.Structs;
using DrateVio.Virtual.Services.WS.PEF.efrete3;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using ObterOperacaoTransportePdfRequest = DrateVio.Virtual.Services.WS.PEF.efrete3.ObterOperacaoTransportePdfRequest;
using ObterOperacaoTransportePdfResponse = DrateVio.Virtual.Services.WS.PEF.efrete3.ObterOperacaoTransportePdfResponse;
using ObterTransacoesRequest = DrateVio.Virtual.Services.WS.PEF.efrete3.ObterTransacoesRequest;
using ObterTransacoesResponse = DrateVio.Virtual.Services.WS.PEF.efrete3.ObterTransacoesResponse;
using ObterVinculoParaTransporteRequest = DrateVio.Virtual.Services.WS.PEF.efrete3.ObterVinculoParaTransporteRequest;
using ObterVinculoParaTransporteResponse = DrateVio.Virtual.Services.WS.PEF.efrete3.ObterVinculoParaTransporteResponse;
#endregion

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
       public partial class EFrete3 : BaseObject
       {

            #region Métodos Ofertas

            /// <summary>
            /// Converts a PDF reply into the common return shape: one message built from the
            /// reply's exception, the PDF bytes, and serialized copies of the request and reply. It
            /// follows the same pattern as the other ProcessarRetorno* methods.
            /// </summary>
            RetornoWSAdministradora ProcessarRetornoObterOperacaoTransportePdf(ObterOperacaoTransportePdfRequest envio,ObterOperacaoTransportePdfResponse retorno)
        {
            var retORnoGeral = new RetornoWSAdministradora(Adiministradora.EFrete3);
            var mensagem = new MensagemRetorno();

            // Excecao may be null on success, and the null-conditional then leaves both code and
            // description null rather than throwing.
            mensagem.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagem.Descricao = retorno.Excecao?.Mensagem;

            // Only the Sucesso flag picks the message type; an exception object on a reply whose
            // Sucesso is true still yields a Sucesso message.
            if (retorno.Sucesso)
            {
                mensagem.Tipo = TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagem.Tipo = TipoMensagemRetorno.Erro;
            }

            retORnoGeral.Mensagens.Add(mensagem);

            retORnoGeral.EFretePdf = retorno.Pdf;

            // These two lines are serialized with both documents. UrlWebService is read here, so
            // the caller must have stored the current URL in Configuracao before calling.
            var informacoesRetorno = new string[]
            {
             "Serial do Certificado: " + Configuracao.SerialCertificadoDigital,
             "URL Web Service: " + Configuracao.UrlWebService
            };

            retORnoGeral.ArquivoEnvio = Serializacao.Serialize(envio,informacoesRetorno);
            retORnoGeral.ArquivoRetorno = Serializacao.Serialize(retorno,informacoesRetorno);
            // No tag is extracted from this reply.
            retORnoGeral.TagRetorno = null;

            return retORnoGeral;
        }




            #endregion

        #region Métodos Ofertas
        /// <summary>
        /// Queries the payment transactions of the PEF's CIOT and maps the installment status to
        /// the DrateVio code.
        /// </summary>
        public RetornoWSDrateVio ObterTransacoes(Types.PEF.PEF pPef)
        {
            // Group and company come from the instance fields grupo and empresa, while the
            // sequence comes from pPef.
            var retornoWebService = new RetornoWSDrateVio(true)
            {
                GrupoPEF = grupo,
                EmpresaPEF = this.empresa,
                SequenciaPEF = pPef.SequenciaPEF,
            };

            try
            {
                    // This branch does not return. Login and the web call below still run, later
                    // overwrite SituacaoEnvio, and append their descriptions after this text
                    // because MensagemCompleta is extended with +=.
                    if (pPef.EfreteEmissaoGratuita == 1)
                    {
                        retornoWebService.SituacaoEnvio = SituacaoEnvio.SucessoProcessamento;
                        retornoWebService.MensagemCompleta = "Emissão gratuita pagamento é por conta do cliente.";
                    }

                // Login runs before the request is built because GerarXmlObterTransacoes reads
                // efretetoken and efreteHash, which it sets up.
                this.Login(pPef.SequenciaPEF, pPef.Administradora.ToInt32());
                var envio = GerarXmlObterTransacoes(pPef);


                using (Services.WS.PEF.efrete3.PefService webService = new Services.WS.PEF.efrete3.PefService())
                {
                // A client certificate is attached only when there is no token. With a token,
                // GerarXmlObterTransacoes puts it in the request body instead.
                if (string.IsNullOrEmpty(efretetoken))
                {
                    webService.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                }
                webService.Proxy = Network.CreateWebProxy(proxy);
                // The endpoint is looked up through the connection for this administrator, the
                // emission environment and the operation.
                webService.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete3, Configuracao.AmbienteEmissao, Operacao.ObterTransacoes);
                // The URL is stored before the reply is processed so that
                // ProcessarRetornoObterTransacoes records the endpoint actually used.
                Configuracao.UrlWebService = webService.Url;
// Timeout is in milliseconds: 300000 ms is five minutes per call.
webService.Timeout = 300000;
// ServicePointManager.SecurityProtocol is process-wide, so forcing TLS 1.2 here affects every
// later HTTP connection in the process, not only this client.
System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; var retornoDoWebService = webService.ObterTransacoes(envio);
                // The four location arguments are passed but not read by the processing method;
                // only the request and reply shape the result.
                var retORnoGeral = ProcessarRetornoObterTransacoes(pPef.Grupo, pPef.Empresa, pPef.Filial,pPef.Unidade, pPef.SequenciaPEF, envio, retornoDoWebService);


                // The casts require Serialize to have produced XmlDocument objects; any other type
                // raises InvalidCastException, which the catch below turns into an error result.
                SaveXml("ObterTransacoes", retornoWebService.SequenciaPEF.ToString(), (XmlDocument)retORnoGeral.ArquivoEnvio, (XmlDocument)retORnoGeral.ArquivoRetorno);

                // The DrateVio status code comes from the installment status in the reply.
                retornoWebService.CodigoSituacaoDrateVio = System.Convert.ToInt32(retORnoGeral.StatusParcelaConsultada);
                // Descriptions are joined with no separator, and a null description, as on a
                // successful reply without Excecao, adds nothing.
                retORnoGeral.Mensagens.ForEach(x => {
                    retornoWebService.MensagemCompleta += x.Descricao;
                });


                // SucessoProcessamento means the call and its processing finished without an
                // exception, even when the reply itself carried Sucesso false.
                retornoWebService.SituacaoEnvio = SituacaoEnvio.SucessoProcessamento;
                }
                
            }
            catch (Exception ex)
            {
	
            // On any failure the message is replaced rather than appended, so earlier text,
            // including the free-emission note, is lost.
            retornoWebService.SituacaoEnvio = SituacaoEnvio.ErroProcessamento;
			retornoWebService.CodigoSituacaoDrateVio = 1;
			retornoWebService.MensagemCompleta = ex.Message;
			System.Console.WriteLine("Situacao Dratevio:");
			System.Console.WriteLine(retornoWebService.MensagemCompleta);

                // Both the message and the stack trace go to the connection's log as errors, in
                // addition to the console output above.
                this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWebService;
        }

        /// <summary>
        /// Builds a transactions query for a single CIOT under a single matrix CNPJ, using
        /// interface version 1.
        /// </summary>
        private ObterTransacoesRequest GerarXmlObterTransacoes(Types.PEF.PEF pef)
        {
            var envio = new ObterTransacoesRequest();


            if (!string.IsNullOrEmpty(efretetoken))
            {
                envio.Token = efretetoken;
            }
            envio.Integrador = efreteHash;
            envio.Versao = 1;
            // The query's start date is the local time at the moment the request is built.
            envio.DataInicial = DateTime.Now;
            // Convert.ToInt64 fails on a CNPJ it cannot parse; that exception surfaces in
            // ObterTransacoes' catch. Both lists end up as one-element arrays.
            envio.MatrizCNPJ = new List<long>() { System.Convert.ToInt64(pef.CnpjFilialMatriz) }.ToArray();
            envio.CIOTs = new List<string>() { pef.NumeroCIOTAdministradoraPef }.ToArray();
            return envio;   
        }


        /// <summary>
        /// Same conversion as the PDF variant minus the PDF: one message from the reply's exception
        /// and serialized request and reply, with the location and sequence parameters left unused.
        /// </summary>
        RetornoWSAdministradora ProcessarRetornoObterTransacoes(int pGrupo, int pEmpresa,int pFilial, int pUnidade, Int64 pSequencia, ObterTransacoesRequest envio, ObterTransacoesResponse retorno)
        {
            var retORnoGeral = new RetornoWSAdministradora(Adiministradora.EFrete3);
            var mensagem = new MensagemRetorno();

            // When Excecao is null, the message's code and description stay null.
            mensagem.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagem.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
            {
                mensagem.Tipo = TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagem.Tipo = TipoMensagemRetorno.Erro;
            }

            retORnoGeral.Mensagens.Add(mensagem);

            var informacoesRetorno = new string[]
            {
             "Serial do Certificado: " + Configuracao.SerialCertificadoDigital,
             "URL Web Service: " + Configuracao.UrlWebService
            };

            retORnoGeral.ArquivoEnvio = Serializacao.Serialize(envio,informacoesRetorno);
            retORnoGeral.ArquivoRetorno = Serializacao.Serialize(retorno,informacoesRetorno);
            retORnoGeral.TagRetorno = null;

            return retORnoGeral;
        }




            #endregion

        #region Métodos Ofertas
        /// <summary>
        /// Same flow as ObterTransacoes for the transport-link query, except that group and company
        /// come from pPef and there is no free-emission branch.
        /// </summary>
        public RetornoWSDrateVio ObterVinculoParaTransporte(Types.PEF.PEF pPef)
        {
            var retornoWebService = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pPef.Grupo,
                EmpresaPEF = pPef.Empresa,
                SequenciaPEF = pPef.SequenciaPEF,
            };

            try
            {
                // Login precedes request generation and the certificate check, which both depend
                // on the token state it leaves.
                this.Login(pPef.SequenciaPEF, pPef.Administradora.ToInt32());
                var envio = GerarXmlObterVinculoParaTransporte(pPef);


                using (Services.WS.PEF.efrete3.PefService webService = new Services.WS.PEF.efrete3.PefService())
                {
                // The certificate is attached only without a token, as in the other operations.
                if (string.IsNullOrEmpty(efretetoken))
                {
                    webService.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                }
                webService.Proxy = Network.CreateWebProxy(proxy);
                webService.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete3, Configuracao.AmbienteEmissao, Operacao.ObterTransacoes);
                Configuracao.UrlWebService = webService.Url;
webService.Timeout = 300000;
System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; var retornoDoWebService = webService.ObterVinculoParaTransporte(envio);

                // The serialized documents include Configuracao.UrlWebService, set just above.
                var retORnoGeral = ProcessarRetornoObterVinculoParaTransporte(envio, retornoDoWebService);


                SaveXml("ObterVinculoParaTransporte", pPef.SequenciaPEF.ToString(), (XmlDocument)retORnoGeral.ArquivoEnvio, (XmlDocument)retORnoGeral.ArquivoRetorno);

                // The result carries only the joined descriptions; unlike ObterTransacoes, no
                // status code is copied from the reply.
                retORnoGeral.Mensagens.ForEach(x => {
                    retornoWebService.MensagemCompleta += x.Descricao;
                });


                retornoWebService.SituacaoEnvio = SituacaoEnvio.SucessoProcessamento;
                }
            }
            catch (Exception ex)
            {
				// Errors yield ErroProcessamento with status code 1 and the exception text as the
				// only message.
				retornoWebService.SituacaoEnvio = SituacaoEnvio.ErroProcessamento;
				retornoWebService.CodigoSituacaoDrateVio = 1;
				retornoWebService.MensagemCompleta = ex.Message;
				System.Console.WriteLine("Situacao Dratevio:");
				System.Console.WriteLine(retornoWebService.MensagemCompleta);

                this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWebService;
        }

        /// <summary>
        /// Returns a request with every property left at its default; nothing from pef, the token
        /// or the integrator hash is set.
        /// </summary>
        private ObterVinculoParaTransporteRequest GerarXmlObterVinculoParaTransporte(Types.PEF.PEF pef)
        {
            var envio = new ObterVinculoParaTransporteRequest();


            return envio;   
        }


        /// <summary>
        /// Wraps the link reply in the common return shape with a single message and serialized
        /// request and reply.
        /// </summary>
        RetornoWSAdministradora ProcessarRetornoObterVinculoParaTransporte(ObterVinculoParaTransporteRequest envio, ObterVinculoParaTransporteResponse retorno)
        {
            var retORnoGeral = new RetornoWSAdministradora(Adiministradora.EFrete3);
            var mensagem = new MensagemRetorno();

            mensagem.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagem.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
            {
                mensagem.Tipo = TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagem.Tipo = TipoMensagemRetorno.Erro;
            }

            retORnoGeral.Mensagens.Add(mensagem);



            var informacoesRetorno = new string[]
            {
             "Serial do Certificado: " + Configuracao.SerialCertificadoDigital,
             "URL Web Service: " + Configuracao.UrlWebService
            };

            retORnoGeral.ArquivoEnvio = Serializacao.Serialize(envio,informacoesRetorno);
            retORnoGeral.ArquivoRetorno = Serializacao.Serialize(retorno,informacoesRetorno);
            retORnoGeral.TagRetorno = null;

            return retORnoGeral;
        }

            #endregion
        #region Métodos Ofertas
        /// <summary>
        /// Sends a rectification of an existing transport operation, then hands the processed reply
        /// to ContratoFrete.ProcessarRetornoAdministradora before reporting success.
        /// </summary>
        public RetornoWSDrateVio RetificarOperacaoTransporte(Types.PEF.PEF pPef)
        {
            var retornoWebService = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pPef.Grupo,
                EmpresaPEF = pPef.Empresa,
                SequenciaPEF = pPef.SequenciaPEF,
            };

            try
            {

                // Login must run first because GerarXmlRetificarOperacaoTransporte copies the
                // token and integrator hash.
                this.Login(pPef.SequenciaPEF, pPef.Administradora.ToInt32());
                var envio = GerarXmlRetificarOperacaoTransporte(pPef);


                using (Services.WS.PEF.efrete3.PefService webService = new Services.WS.PEF.efrete3.PefService())
                {
                if (string.IsNullOrEmpty(efretetoken))
                {
                    webService.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                }
                webService.Proxy = Network.CreateWebProxy(proxy);
                webService.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete3, Configuracao.AmbienteEmissao, Operacao.ObterTransacoes);
                Configuracao.UrlWebService = webService.Url;
webService.Timeout = 300000;
System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; var retornoDoWebService = webService.RetificarOperacaoTransporte(envio);;

                var retORnoGeral = ProcessarRetornoRetificarOperacaoTransporte(envio, retornoDoWebService);


                // The XML is saved before the business processing below, so request and reply are
                // kept even if that processing throws.
                SaveXml("RetificarOperacaoTransporte", pPef.SequenciaPEF.ToString(), (XmlDocument)retORnoGeral.ArquivoEnvio, (XmlDocument)retORnoGeral.ArquivoRetorno);

                // The reply is passed on with the retification processing type, keyed by the
                // instance's group and company and the PEF sequence. An exception there skips the
                // success state and ends in the catch.
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection,
                                                      new ArgumentContainter(grupo, empresa, pPef.SequenciaPEF),
                                                      TipoProcessamento.RetificarPef,retORnoGeral, true);

                // Descriptions from the single reply message are appended to MensagemCompleta.
                retORnoGeral.Mensagens.ForEach(x => {
                    retornoWebService.MensagemCompleta += x.Descricao;
                });


                retornoWebService.SituacaoEnvio = SituacaoEnvio.SucessoProcessamento;
                }
                        
            }
            catch (Exception ex)
            {
				// Failures in the call, the XML save or the business processing all end here with
				// code 1.
				retornoWebService.SituacaoEnvio = SituacaoEnvio.ErroProcessamento;
				retornoWebService.CodigoSituacaoDrateVio = 1;
				retornoWebService.MensagemCompleta = ex.Message;
				System.Console.WriteLine("Situacao Dratevio:");
				System.Console.WriteLine(retornoWebService.MensagemCompleta);

                this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWebService;
        }

        /// <summary>
        /// Builds the rectification request for the operation identified by the PEF's CIOT, using
        /// interface version 2. Route, dates, cargo and fees are filled only for non-aggregated
        /// PEFs; vehicles and cargo type are sent in both cases.
        /// </summary>
        private RetificarOperacaoTransporteRequest GerarXmlRetificarOperacaoTransporte(Types.PEF.PEF pef)
        {
            var envio = new RetificarOperacaoTransporteRequest();

            // The token goes in the body only when one exists; otherwise the client certificate
            // added by the caller authenticates.
            if (!string.IsNullOrEmpty(efretetoken))
            {
                envio.Token = efretetoken;
            }
            envio.Integrador = efreteHash;
            // This operation uses version 2, while the transactions query uses 1.
            envio.Versao = 2;
            envio.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;



            // Both branches set the vehicle list; only the non-aggregated branch adds route,
            // dates, cargo and fee data.
            if (pef.Agregado)
            {
                envio.Veiculos = Veiculos1(pef).ToArray();
            }
            else
            {
                 envio.Veiculos = Veiculos1(pef).ToArray();
                 // IBGE city codes are optional; a missing code leaves the field at its default
                 // instead of failing.
                 if (pef.EnderecoOrigem.CodigoIbgeCidade != null)
                 {
                     envio.CodigoMunicipioOrigem = pef.EnderecoOrigem.CodigoIbgeCidade.Value;
                 }
                if (pef.EnderecoDestino.CodigoIbgeCidade != null)
                {
                    envio.CodigoMunicipioDestino = pef.EnderecoDestino.CodigoIbgeCidade.Value;
                }


                // Postal codes are left-padded to eight digits, so 1234567 becomes "01234567"; a
                // null CEP sends null.
                envio.CepOrigem = pef.Remetente.Cep != null ? pef.Remetente.Cep.ToString().PadLeft(8,'0') : null;
                envio.CepDestino = pef.Destinatario.Cep != null ? pef.Destinatario.Cep.ToString().PadLeft(8, '0') : null;



                if (!pef.Agregado)
                {
                    // Convert.ToUInt32 throws OverflowException for a negative distance.
                    envio.DistanciaPercorrida = System.Convert.ToUInt32(pef.extensaotrajeto);
                }

                // Start and end dates are sent only when the forecast dates exist.
                if (pef.DtPrevisaoSaida != null)
                {
                    envio.DataInicioViagem = pef.DtPrevisaoSaida.Value;
                }
                if (pef.DtPrevisaoChegada != null)
                {
                    envio.DataFimViagem = pef.DtPrevisaoChegada.Value;
                }
                 

                 // Distinct works on the anonymous type by value, so documents that share a nature
                 // collapse into one entry.
                 var naturezasCarga = pef.Documentos.Select(doc=> new
                 {
                     NaturezaMercadoria = doc.NaturezaMercadoria
                 }).Distinct();

                 // Fallback code used when the documents have zero or several distinct natures.
                 var naturezaCargaEnvio = "0001";

                 // Only exactly one distinct nature replaces the fallback. Natures "A", "A" give
                 // one entry and use "A"; natures "A", "B" give two and keep "0001".
                 if (naturezasCarga != null && naturezasCarga.Any() && naturezasCarga.Count() == 1)
                 {
                     naturezaCargaEnvio = naturezasCarga.FirstOrDefault().NaturezaMercadoria;
                 }

                 // If the single nature is null or empty, the NCM field is left unset. Otherwise
                 // the text is parsed as an integer, so "0001" is sent as 1.
                 if (!string.IsNullOrEmpty(naturezaCargaEnvio))
                 {
                     envio.CodigoNCMNaturezaCarga = Convert.ToInt32(naturezaCargaEnvio);
                 }
                 envio.PesoCarga = pef.PesoTotalCarga;
                 // Withdrawal count and value are sent together, and only when the withdrawal fee
                 // total is positive.
                 if (pef.ValorTotalTarifaSaque > 0)
                 {
                     envio.QuantidadeSaques = pef.QtdTransacaoTarifaSaque;
                     envio.ValorSaques = pef.ValorTotalTarifaSaque;
                 }

                 // Transfer count and value follow the same rule, based on the transfer fee total.
                 if (pef.ValorTotalTarifaTransferencia > 0)
                 {
                     envio.QuantidadeTransferencias = pef.QtdTransacaoTarifaTransferencia;
                     envio.ValorTransferencias = pef.ValorTotalTarifaTransferencia;
                 }
             }

            // Convert.ToUInt16 throws for values outside 0 to 65535; a null cargo type leaves the
            // field unset.
            if(pef.tipocarga != null)
              envio.CodigoTipoCarga = Convert.ToUInt16(pef.tipocarga);


            return envio;
        }


        /// <summary>
        /// Same conversion as the other operations, producing the RetornoWSAdministradora that
        /// RetificarOperacaoTransporte passes to ContratoFrete.
        /// </summary>
        RetornoWSAdministradora ProcessarRetornoRetificarOperacaoTransporte(RetificarOperacaoTransporteRequest envio, RetificarOperacaoTransporteResponse retorno)
        {
            var retORnoGeral = new RetornoWSAdministradora(Adiministradora.EFrete3);
            var mensagem = new MensagemRetorno();

            mensagem.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagem.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
            {
                mensagem.Tipo = TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagem.Tipo = TipoMensagemRetorno.Erro;
            }

            retORnoGeral.Mensagens.Add(mensagem);

            var informacoesRetorno = new string[]
            {
             "Serial do Certificado: " + Configuracao.SerialCertificadoDigital,
             "URL Web Service: " + Configuracao.UrlWebService
            };

            retORnoGeral.ArquivoEnvio = Serializacao.Serialize(envio,informacoesRetorno);
            retORnoGeral.ArquivoRetorno = Serializacao.Serialize(retorno,informacoesRetorno);
            retORnoGeral.TagRetorno = null;

            return retORnoGeral;
        }

            #endregion

            #region VeiculosEfrete
        /// <summary>
        /// Lists the vehicle plates for the request: the tractor first, then trailers 1 to 3 in
        /// order.
        /// </summary>
        List<Services.WS.PEF.efrete3.Veiculo1> Veiculos1(Types.PEF.PEF pef)
        {
            List<Services.WS.PEF.efrete3.Veiculo1> veiculosEfrete = null;

            // Without a tractor plate no list is created and the method returns null, even if
            // trailer plates are filled.
            if (!string.IsNullOrEmpty(pef.PlacaVeiculo))
            {
                veiculosEfrete = new List<Services.WS.PEF.efrete3.Veiculo1>();

                var veiculoEfrete = new Services.WS.PEF.efrete3.Veiculo1();
                veiculoEfrete.Placa = pef.PlacaVeiculo;
                veiculosEfrete.Add(veiculoEfrete);


                
                // Empty trailer plates are skipped without leaving gaps: with trailer 1 empty and
                // trailer 2 set, the list holds two entries, tractor and trailer 2.
                if (!string.IsNullOrEmpty(pef.PlacaCarreta1))
                {
                    veiculoEfrete = new Services.WS.PEF.efrete3.Veiculo1();
                    veiculoEfrete.Placa = pef.PlacaCarreta1;
                    veiculosEfrete.Add(veiculoEfrete);
                }

                if (!string.IsNullOrEmpty(pef.PlacaCarreta2))
                {
                    veiculoEfrete = new Services.WS.PEF.efrete3.Veiculo1();
                    veiculoEfrete.Placa = pef.PlacaCarreta2;
                    veiculosEfrete.Add(veiculoEfrete);

                }

                if (!string.IsNullOrEmpty(pef.PlacaCarreta3))
                {
                    veiculoEfrete = new Services.WS.PEF.efrete3.Veiculo1();
                    veiculoEfrete.Placa = pef.PlacaCarreta3;
                    veiculosEfrete.Add(veiculoEfrete);

                }
            }

            // Returns either null or a list of one to four vehicles.
            return veiculosEfrete;
        }






        #endregion

    }
}
