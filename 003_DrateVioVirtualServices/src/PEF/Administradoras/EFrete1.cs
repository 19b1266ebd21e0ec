/*
 * Builds an e-Frete "add transport operation" request from one PEF record, sends it through
 * PefService and reports the outcome as a RetornoWSDrateVio. AdicionarOperacaoTransporte first
 * calls Login, then registers the owners, vehicles and driver one by one. Next it has
 * GerarXmlAdicionarOperacaoTransporte assemble the request from the party, address and trip
 * builders below. It sends the request, wraps the reply with
 * ProcessarRetornoAdicionarOperacaoTransporte, saves both XML files and hands the wrapped reply to
 * BLL.PEF.ContratoFrete. The instance fields hold shared state: connection, credentials,
 * configuration and proxy. They are read but never assigned here, and Login is the first call made
 * before any of them is used.
 */
using DrateVio.Virtual.Services.WS.PEF.efrete;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    using PEF = DrateVio.Virtual.Types.PEF.PEF;

    public partial class EFrete1 : BaseObject
    {
        /// <summary>
        /// Used for error logging, for the city lookup and for the URL and result handling in
        /// BLL.PEF.ContratoFrete.
        /// </summary>
        private PelvivioConnection pelvivioConnection;
        /// <summary>
        /// Together with empresa and the PEF sequence, this forms the ArgumentContainter passed to
        /// ProcessarRetornoAdministradora.
        /// </summary>
        private int grupo;
        private int empresa;
        /// <summary>
        /// Sent as Integrador on every request.
        /// </summary>
        private string efreteHash;
        /// <summary>
        /// When non-empty, this is sent as the request Token and no client certificate is attached.
        /// When empty, the certificate named in Configuracao is attached instead.
        /// </summary>
        private string efretetoken;
        /// <summary>
        /// Supplies the certificate serial and the emission environment. Its UrlWebService is
        /// overwritten with the URL resolved before each send, and both values are written into the
        /// serialized files.
        /// </summary>
        private ConfiguracaoIntegracaoAdministradora Configuracao;
        /// <summary>
        /// Turned into the web proxy of each PefService instance.
        /// </summary>
        private ProxySettings proxy;

        /// <summary>
        /// Writes the request and response documents through FileSystemHelper into weekly
        /// directories for service PEF, partner EFrete and the given context, with pComplementoNome
        /// completing the file name. The using block disposes the helper right after the save.
        /// </summary>
        private void SaveXml(string pContext, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            using (FileSystemHelper fsh = new FileSystemHelper
            {
                DirectoryStyle = DirectoryStyle.Weekly,
                ServiceName = "PEF",
                PartnerName = "EFrete",
                PartnerServiceName = pContext.ToString()
            })
            {
                fsh.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            }
        }

        /// <summary>
        /// The result starts tagged with the PEF's group, company and sequence. Any exception
        /// outside the three inner try blocks sets it to ERRO with code 1 and the exception
        /// message.
        /// </summary>
        public RetornoWSDrateVio AdicionarOperacaoTransporte(PEF pPef)
        {
            RetornoWSDrateVio retOpericional = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pPef.Grupo,
                EmpresaPEF = pPef.Empresa,
                SequenciaPEF = pPef.SequenciaPEF
            };

            try
            {
                // If Login throws, control goes straight to the outer catch, so nothing is
                // registered or sent.
                Login(pPef.SequenciaPEF, (int)pPef.Administradora);

                AdicionarOperacaoTransporteRequest envio;

                // Owner registration failures are only logged. An exception stops the remaining
                // owners in this block, but the vehicles and the driver are still attempted.
                try
                {
                    // Each of the four owner slots is registered only when its code is non-empty.
                    // For example, with the vehicle owner and trailer 1 owner filled and trailers
                    // 2 and 3 empty, GravarProprietario runs twice.
                    if (!string.IsNullOrEmpty(pPef.ProprietarioVeiculo.Codigo))
                    {
                        RetornoWSDrateVio retornoProprietario = GravarProprietario(pPef.SequenciaPEF, pPef.ProprietarioVeiculo.Codigo, pPef);
                        if (retornoProprietario.SituacaoEnvio == SituacaoEnvio.ERRO)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarProprietario: {0}, Retorno: {1}", pPef.ProprietarioVeiculo.Codigo, retornoProprietario.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                    if (!string.IsNullOrEmpty(pPef.ProprietarioCarreta1.Codigo))
                    {
                        RetornoWSDrateVio retornoProprietario = GravarProprietario(pPef.SequenciaPEF, pPef.ProprietarioCarreta1.Codigo, pPef);
                        if (retornoProprietario.SituacaoEnvio == SituacaoEnvio.ERRO)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarProprietario: {0}, Retorno: {1}", pPef.ProprietarioCarreta1.Codigo, retornoProprietario.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                    if (!string.IsNullOrEmpty(pPef.ProprietarioCarreta2.Codigo))
                    {
                        RetornoWSDrateVio retornoProprietario = GravarProprietario(pPef.SequenciaPEF, pPef.ProprietarioCarreta2.Codigo, pPef);
                        if (retornoProprietario.SituacaoEnvio == SituacaoEnvio.ERRO)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarProprietario: {0}, Retorno: {1}", pPef.ProprietarioCarreta2.Codigo, retornoProprietario.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                    if (!string.IsNullOrEmpty(pPef.ProprietarioCarreta3.Codigo))
                    {
                        RetornoWSDrateVio retornoProprietario = GravarProprietario(pPef.SequenciaPEF, pPef.ProprietarioCarreta3.Codigo, pPef);
                        if (retornoProprietario.SituacaoEnvio == SituacaoEnvio.ERRO)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarProprietario: {0}, Retorno: {1}", pPef.ProprietarioCarreta3.Codigo, retornoProprietario.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                }
                catch (Exception ex)
                {
                    pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                    pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                }

                // Same pattern for the truck and up to three trailer plates: each non-empty plate
                // is registered, and an ERRO result is logged without stopping the send.
                try
                {
                    if (!string.IsNullOrEmpty(pPef.PlacaVeiculo))
                    {
                        RetornoWSDrateVio retornoVeiculo = GravarVeiculo(pPef.SequenciaPEF, pPef.PlacaVeiculo, pPef);
                        if (retornoVeiculo.SituacaoEnvio == SituacaoEnvio.ERRO)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarVeiculo: {0}, Retorno: {1}", pPef.PlacaVeiculo, retornoVeiculo.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                    if (!string.IsNullOrEmpty(pPef.PlacaCarreta1))
                    {
                        RetornoWSDrateVio retornoVeiculo = GravarVeiculo(pPef.SequenciaPEF, pPef.PlacaCarreta1, pPef);
                        if (retornoVeiculo.SituacaoEnvio == SituacaoEnvio.ERRO)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarVeiculo: {0}, Retorno: {1}", pPef.PlacaCarreta1, retornoVeiculo.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                    if (!string.IsNullOrEmpty(pPef.PlacaCarreta2))
                    {
                        RetornoWSDrateVio retornoVeiculo = GravarVeiculo(pPef.SequenciaPEF, pPef.PlacaCarreta2, pPef);
                        if (retornoVeiculo.SituacaoEnvio == SituacaoEnvio.ERRO)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarVeiculo: {0}, Retorno: {1}", pPef.PlacaCarreta2, retornoVeiculo.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                    if (!string.IsNullOrEmpty(pPef.PlacaCarreta3))
                    {
                        RetornoWSDrateVio retornoVeiculo = GravarVeiculo(pPef.SequenciaPEF, pPef.PlacaCarreta3, pPef);
                        if (retornoVeiculo.SituacaoEnvio == SituacaoEnvio.ERRO)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarVeiculo: {0}, Retorno: {1}", pPef.PlacaCarreta3, retornoVeiculo.MensagemCompleta), TipoMensagemLog.Erro);
                        }
                    }
                }
                catch (Exception ex)
                {
                    pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                    pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                }

                // The driver is always registered, with no emptiness check, and any failure is
                // only logged.
                try
                {
                    RetornoWSDrateVio retornoMotorista = GravarMotorista(pPef.SequenciaPEF, pPef);
                    if (retornoMotorista.SituacaoEnvio == SituacaoEnvio.ERRO)
                    {
                        pelvivioConnection.WriteLineLog(string.Format("GravarMotorista: {0}, Retorno: {1}", pPef.Motorista.Codigo, retornoMotorista.MensagemCompleta), TipoMensagemLog.Erro);
                    }
                }
                catch (Exception ex)
                {
                    pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                    pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                }

                // Exceptions raised while building the request, such as an invalid RNTRC, CEP or
                // IBGE code, reach the outer catch before any call is made.
                envio = GerarXmlAdicionarOperacaoTransporte(pPef);
                using (PefService servico = new PefService())
                {
                    // Certificate authentication is used only when no token is available.
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        servico.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    servico.Proxy = Network.CreateWebProxy(proxy);
                    // The URL is resolved on every call for the configured environment and the
                    // Enviar operation. It is kept in Configuracao so the serialized files record
                    // the address actually used.
                    servico.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.Enviar);
                    Configuracao.UrlWebService = servico.Url;
                    // Sets TLS 1.2 process-wide through ServicePointManager before the call, which
                    // also affects other connections made by the process.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    AdicionarOperacaoTransporteResponse retorno = servico.AdicionarOperacaoTransporte(envio);

                    // The reply is wrapped whether or not the provider reports Sucesso, and the
                    // provider's outcome travels only as the message type and text.
                    RetornoWSAdministradora retOperacional = ProcessarRetornoAdicionarOperacaoTransporte(envio, retorno);
                    SaveXml("AdicionarOperacaoTransporte", pPef.SequenciaPEF.ToString(), (XmlDocument)retOperacional.ArquivoEnvio, (XmlDocument)retOperacional.ArquivoRetorno);
                    // The request and response files are saved before the result is handed to
                    // BLL.PEF.ContratoFrete. If that call throws, the files are already on disk, and the
                    // outer catch turns the result into Erro with code 1.
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pPef.SequenciaPEF), TipoProcessamento.Envio, retOperacional, true);
                    // Descriptions are appended with no separator. A null description adds
                    // nothing, because string concatenation treats null as empty.
                    retOperacional.Mensagens.ForEach(delegate (MensagemRetorno x)
                    {
                        retOpericional.MensagemCompleta += x.Descricao;
                    });
                    // This point is reached only when no exception was thrown. The result is then
                    // Sucesso with code 2, even when the provider's reply had Sucesso false, and
                    // the CIOT is the provider's operation code.
                    retOpericional.CodigoSituacaoDrateVio = 2;
                    retOpericional.NumeroCIOT = retOperacional.NumeroCIOT;
                    retOpericional.SituacaoEnvio = SituacaoEnvio.Sucesso;
                }
            }
            catch (Exception ex)
            {
                retOpericional.SituacaoEnvio = SituacaoEnvio.ERRO;
                retOpericional.CodigoSituacaoDrateVio = 1;
                retOpericional.MensagemCompleta = ex.Message;
                // Besides the log, the failure message is also echoed to the console.
                System.Console.WriteLine("Situacao Dratevio:");
                System.Console.WriteLine(retOpericional.MensagemCompleta);

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retOpericional;
        }

        /// <summary>
        /// Agregado requests are typed TAC_Agregado and leave out the trip-specific data: start
        /// date, NCM, weight, trips, taxes, payments, recipient, service taker and withdrawal or
        /// transfer fees. All other requests carry these when present. Token, integrator, version,
        /// flags, CNPJs, contracting parties and vehicles are filled in both cases.
        /// </summary>
        private AdicionarOperacaoTransporteRequest GerarXmlAdicionarOperacaoTransporte(PEF pef)
        {
            AdicionarOperacaoTransporteRequest retorno = new AdicionarOperacaoTransporteRequest();

            if (pef.Agregado)
            {
                retorno.TipoViagem = TipoViagem.TAC_Agregado;
            }
            else
            {
                retorno.TipoViagem = TipoViagem.Padrao;
            }

            // Left at its default when there is no token, which matches the certificate path in
            // AdicionarOperacaoTransporte.
            if (!string.IsNullOrEmpty(efretetoken))
            {
                retorno.Token = efretetoken;
            }

            retorno.Integrador = efreteHash;
            retorno.Versao = 4;

            // Only the value 1 enables free emission, and any other value sends false.
            // BloquearNaoEquiparado below follows the same 1-means-true rule.
            if (pef.EfreteEmissaoGratuita == 1)
            {
                retorno.EmissaoGratuita = true;
            }
            else
            {
                retorno.EmissaoGratuita = false;
            }

            retorno.BloquearNaoEquiparado = pef.BloquearNaoEquiparado == 1 ? true : false;
            // A CNPJ that is not numeric makes Convert.ToInt64 throw, which aborts the request.
            retorno.MatrizCNPJ = Convert.ToInt64(pef.CnpjFilialMatriz);
            // The branch CNPJ is sent only when the contracting branch differs from the head
            // office. When they are equal, only MatrizCNPJ identifies the company.
            if (pef.CnpjFilialContratante != pef.CnpjFilialMatriz)
            {
                retorno.FilialCNPJ = Convert.ToInt64(pef.CnpjFilialContratante);
            }
            // The PEF sequence doubles as the client's operation id, for example sequence 1234
            // gives "1234".
            retorno.IdOperacaoCliente = pef.SequenciaPEF.ToString();

            if (!pef.Agregado)
            {
                if (pef.DtPrevisaoSaida.HasValue)
                {
                    retorno.DataInicioViagem = pef.DtPrevisaoSaida.Value;
                }
            }

            if (pef.DtPrevisaoChegada.HasValue)
            {
                retorno.DataFimViagem = pef.DtPrevisaoChegada.Value;
            }

            // Anonymous types compare by value, so documents sharing the same NaturezaMercadoria
            // collapse into one entry.
            var distinctNaturezaMercadoria = pef.Documentos.Select(doc => new { doc.NaturezaMercadoria }).Distinct();

            if (!pef.Agregado)
            {
                // A single distinct nature is used as the NCM. No documents, or more than one
                // distinct nature, fall back to "0001". For example, natures "1234" and "1234"
                // give 1234, while "1234" and "5678" give "0001", which converts to 1.
                string ncmCarga = distinctNaturezaMercadoria == null || !distinctNaturezaMercadoria.Any() || distinctNaturezaMercadoria.Count() > 1
                    ? "0001"
                    : distinctNaturezaMercadoria.FirstOrDefault().NaturezaMercadoria;

                // An empty nature leaves the NCM unset, and a non-numeric one makes
                // Convert.ToInt32 throw.
                if (!string.IsNullOrEmpty(ncmCarga))
                {
                    retorno.CodigoNCMNaturezaCarga = Convert.ToInt32(ncmCarga);
                }
                retorno.PesoCarga = pef.PesoTotalCarga;
            }

            // This id links the trips and the payments built below to the same travel document.
            string idDocumentoViagem = "";
            // Manifestos must hold at least one entry whenever the id is built from the manifest.
            DUV docMesclado = pef.Manifestos.FirstOrDefault();
            // With the flag at 1, the id always comes from the first manifest. Otherwise
            // MontarDocumentoViagem is tried first, and the manifest is used only when it returns
            // empty.
            if (pef.EnviarComposicaoAdministradora == 1)
            {
                if (docMesclado.TipoDocumento == Types.Enums.TipoDocumento.ManifestoEletronicoDeDocumentosFiscais)
                {
                    // For an MDF-e, seven fields are joined with hyphens. For example, group 1,
                    // company 2, branch 3, unit 4, differentiator 0, series 1 and sequence 500
                    // give "1-2-3-4-0-1-500".
                    idDocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", docMesclado.Grupo, docMesclado.Empresa, docMesclado.Filial, docMesclado.Unidade, docMesclado.DiferenciadorNumero, docMesclado.Serie, docMesclado.NumeroSequencia);
                }
                else
                {
                    // Other document types get the literal prefix "201" followed by group,
                    // company, differentiator and number. For example, group 1, company 2,
                    // differentiator 0 and number 500 give "201-1-2-0-500".
                    idDocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}", "201", docMesclado.Grupo, docMesclado.Empresa, docMesclado.DiferenciadorNumero, docMesclado.NumeroSequencia);
                }
            }
            else
            {
                idDocumentoViagem = MontarDocumentoViagem(pef);
                if (string.IsNullOrEmpty(idDocumentoViagem))
                {
                    if (docMesclado.TipoDocumento == Types.Enums.TipoDocumento.ManifestoEletronicoDeDocumentosFiscais)
                    {
                        idDocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", docMesclado.Grupo, docMesclado.Empresa, docMesclado.Filial, docMesclado.Unidade, docMesclado.DiferenciadorNumero, docMesclado.Serie, docMesclado.NumeroSequencia);
                    }
                    else
                    {
                        // Same fallback formats as the flagged branch above.
                        idDocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}", "201", docMesclado.Grupo, docMesclado.Empresa, docMesclado.DiferenciadorNumero, docMesclado.NumeroSequencia);
                    }
                }
            }

            if (!pef.Agregado)
            {
                retorno.Viagens = Viagens(pef, idDocumentoViagem).ToArray();
            }

            if (!pef.Agregado)
            {
                retorno.Impostos = Impostos(pef);
            }

            if (!pef.Agregado)
            {
                // Pagamentos may return null, in which case the payments array is left unset
                // rather than sent empty.
                List<Pagamento> pagamentos = Pagamentos(pef, idDocumentoViagem);

                if (pagamentos != null)
                {
                    retorno.Pagamentos = pagamentos.ToArray();
                }
            }

            // These builders can throw on bad RNTRC, CEP or IBGE data, which aborts the whole
            // send. Consignatario always yields null.
            retorno.Contratante = Contratante(pef);
            retorno.Contratado = Contratado(pef);
            retorno.Motorista = Motorista(pef);
            retorno.Subcontratante = Subcontratante(pef);
            retorno.Consignatario = Consignatario(pef);

            if (!pef.Agregado)
            {
                retorno.Destinatario = Destinatario(pef);
            }

            if (!pef.Agregado)
            {
                retorno.TomadorServico = TomadorServico(pef);
            }

            // Vehicles are sent for every request type, Agregado included.
            retorno.Veiculos = Veiculos(pef).ToArray();

            retorno.ObservacoesAoTransportador = null;
            retorno.ObservacoesAoCredenciado = null;

            if (!pef.Agregado)
            {
                // Each fee pair is sent only when its total is positive. For example, a
                // ValorTotalTarifaSaque of 0 leaves both the withdrawal count and the withdrawal
                // value unset.
                if (pef.ValorTotalTarifaSaque > 0)
                {
                    retorno.QuantidadeSaques = pef.QtdTransacaoTarifaSaque;
                    retorno.ValorSaques = pef.ValorTotalTarifaSaque;
                }
                if (pef.ValorTotalTarifaTransferencia > 0)
                {
                    retorno.QuantidadeTransferencias = pef.QtdTransacaoTarifaTransferencia;
                    retorno.ValorTransferencias = pef.ValorTotalTarifaTransferencia;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Wraps the reply for BLL.PEF.ContratoFrete. The provider's operation code is copied into both
        /// transport code fields, and the exception message is used as the only message even when
        /// the call succeeded. A reply without Excecao leaves the description empty.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAdicionarOperacaoTransporte(AdicionarOperacaoTransporteRequest envio, AdicionarOperacaoTransporteResponse retorno)
        {
            // The wrapped reply is tagged with the EFrete administrator for downstream processing.
            RetornoWSAdministradora retOperacional = new RetornoWSAdministradora(Adiministradora.EFrete);
            MensagemRetorno msg = new MensagemRetorno()
            {
                Descricao = retorno.Excecao != null ? retorno.Excecao.Mensagem : null,
            };

            if (retorno.Sucesso)
            {
                msg.Tipo = TipoMensagemRetorno.Informacao;
            }
            else
            {
                msg.Tipo = TipoMensagemRetorno.Erro;
            }

            retOperacional.Mensagens.Add(msg);
            retOperacional.NumeroCIOT = (retorno.CodigoIdentificacaoOperacao);
            retOperacional.NumeroCIOTAdministradoraPef = (retorno.CodigoIdentificacaoOperacao);
            // Both documents carry the certificate serial and the URL stored just before the call,
            // so the saved files show the endpoint and credentials used.
            // AdicionarOperacaoTransporte casts both results to XmlDocument before saving.
            retOperacional.ArquivoEnvio = Serializacao.Serialize(envio, new string[] {
                "Serial do Certificado: " + Configuracao.SerialCertificadoDigital,
                "URL Web Service: " + Configuracao.UrlWebService
            });

            retOperacional.ArquivoRetorno = Serializacao.Serialize(retorno, new string[] {
                "Serial do Certificado: " + Configuracao.SerialCertificadoDigital,
                "URL Web Service: " + Configuracao.UrlWebService
            });
            retOperacional.TagRetorno = null;

            return retOperacional;
        }

        /// <summary>
        /// Always yields null, so requests carry no consignee.
        /// </summary>
        private Consignatario Consignatario(PEF pef)
        {
            Consignatario retorno = new Consignatario();
            return null;
        }

        /// <summary>
        /// CPF or CNPJ comes from the hired party's code. Any RNTRC conversion failure is replaced
        /// by a plain Exception that quotes the raw value when there is one and drops the original
        /// exception. It propagates out of the request builder to the outer catch.
        /// </summary>
        private Contratado Contratado(PEF pef)
        {
            Contratado retorno = new Contratado();
            retorno.CpfOuCnpj = Convert.ToInt64(pef.Contratado.Codigo);
            try
            {
                retorno.RNTRC = Convert.ToInt64(pef.Contratado.NumeroRntrc);
            }
            catch (Exception)
            {
                if (!string.IsNullOrEmpty(pef.Contratado.NumeroRntrc))
                {
                    throw new Exception(string.Concat(new string[]
                    {
                        "RNTRC do Contratante: ",
                        pef.Contratado.NumeroRntrc,
                        " - está em um formato inválido."
                    }));
                }
                throw new Exception("RNTRC do Contratante está em um formato inválido.");
            }
            return retorno;
        }

        /// <summary>
        /// The document number always comes from the contracting branch CNPJ. RNTRC, name, email,
        /// address and payment responsibility are added only when Contratante.Codigo is non-empty,
        /// otherwise only CpfOuCnpj is sent.
        /// </summary>
        private Contratante Contratante(PEF pef)
        {
            Contratante retorno = new Contratante();
            retorno.CpfOuCnpj = Convert.ToInt64(pef.CnpjFilialContratante);
            if (!string.IsNullOrEmpty(pef.Contratante.Codigo))
            {
                try
                {
                    retorno.RNTRC = Convert.ToInt64(pef.Contratante.NumeroRntrc);
                }
                catch (Exception)
                {
                    if (!string.IsNullOrEmpty(pef.Contratante.NumeroRntrc))
                    {
                        throw new Exception(string.Concat(new string[]
                        {
                        "RNTRC do Contratante: ",
                        pef.Contratante.NumeroRntrc,
                        " - está em um formato inválido."
                        }));
                    }
                    throw new Exception("RNTRC do Contratante está em um formato inválido.");
                }
                retorno.NomeOuRazaoSocial = pef.Contratante.RazaoSocial;
                if (!string.IsNullOrEmpty(pef.Contratante.Email))
                {
                    retorno.EMail = pef.Contratante.Email;
                }
                retorno.Endereco = EnderecoContratante(pef);
                retorno.Telefones = null;
                // The contracting party is marked as paying, whereas the recipient is marked
                // false.
                retorno.ResponsavelPeloPagamento = true;
            }

            return retorno;
        }

        /// <summary>
        /// The house number falls back to "S/N" when absent. A missing CEP or an unresolved IBGE
        /// city code throws, which aborts the request, while the complement is optional.
        /// </summary>
        private Endereco EnderecoContratante(PEF pef)
        {
            Endereco retorno = new Endereco();
            retorno.Bairro = pef.Contratante.Bairro;
            retorno.Rua = pef.Contratante.Endereco;
            if (!pef.Contratante.Numero.HasValue)
            {
                retorno.Numero = "S/N";
            }
            else
            {
                retorno.Numero = pef.Contratante.Numero.ToString();
            }
            if (!pef.Contratante.Cep.HasValue)
            {
                throw new Exception("Não foi possível determinar o CEP do Contratante.");
            }
            retorno.CEP = string.Format(pef.Contratante.Cep.ToString().LPad(8, '0'), "{0:0000-000");
            // The IBGE code is looked up by country, state and city through BLL.Cidade_Parametro
            // on the shared connection.
            Types.Cidade_Parametro cp = new BLL.Cidade_Parametro(pelvivioConnection).Select(pef.Contratante.Pais, pef.Contratante.Uf, pef.Contratante.Cidade);
            if (!cp.CodigoIBGE.HasValue)
            {
                throw new Exception("Não foi possível determinar o código do IBGE do município do Contratante.");
            }
            retorno.CodigoMunicipio = cp.CodigoIBGE.Value;
            if (!string.IsNullOrEmpty(pef.Contratante.Complemento))
            {
                retorno.Complemento = pef.Contratante.Complemento;
            }
            return retorno;
        }

        /// <summary>
        /// Returns null when the recipient code is empty, so the request is sent without a
        /// recipient. Otherwise the number, name, optional email, address and phones are filled in.
        /// </summary>
        private Destinatario Destinatario(PEF pef)
        {
            Destinatario retorno = null;
            if (!string.IsNullOrEmpty(pef.Destinatario.Codigo))
            {
                retorno = new Destinatario();
                retorno.CpfOuCnpj = Convert.ToInt64(pef.Destinatario.Codigo);
                retorno.NomeOuRazaoSocial = pef.Destinatario.RazaoSocial;
                retorno.ResponsavelPeloPagamento = false;
                if (!string.IsNullOrEmpty(pef.Destinatario.Email))
                {
                    retorno.EMail = pef.Destinatario.Email;
                }
                retorno.Endereco = EnderecoDestinatario(pef);
                retorno.Telefones = TelefonesDestinatario(pef);
            }
            return retorno;
        }

        /// <summary>
        /// Follows the same rules as the contracting party's address, using the recipient's data:
        /// "S/N" for a missing number, an exception for a missing CEP or IBGE code, and an optional
        /// complement.
        /// </summary>
        private Endereco EnderecoDestinatario(PEF pef)
        {
            Endereco retorno = new Endereco();
            retorno.Bairro = pef.Destinatario.Bairro;
            retorno.Rua = pef.Destinatario.Endereco;
            if (!pef.Destinatario.Numero.HasValue)
            {
                retorno.Numero = "S/N";
            }
            else
            {
                retorno.Numero = pef.Destinatario.Numero.ToString();
            }
            if (!pef.Destinatario.Cep.HasValue)
            {
                throw new Exception("Não foi possível determinar o CEP do destinatário.");
            }
            retorno.CEP = string.Format(pef.Destinatario.Cep.ToString().LPad(8, '0'), "{0:0000-000");
            Types.Cidade_Parametro cp = new BLL.Cidade_Parametro(pelvivioConnection).Select(pef.Destinatario.Pais, pef.Destinatario.Uf, pef.Destinatario.Cidade);
            if (!cp.CodigoIBGE.HasValue)
            {
                throw new Exception("Não foi possível determinar o código do IBGE do município do destinatário.");
            }
            retorno.CodigoMunicipio = cp.CodigoIBGE.Value;
            if (!string.IsNullOrEmpty(pef.Destinatario.Complemento))
            {
                retorno.Complemento = pef.Destinatario.Complemento;
            }
            return retorno;
        }
    }
}
