/*
 * Builds and sends the AdicionarOperacaoTransporte call to the EFrete 3 web service for one PEF
 * record, and turns the answer into the system's own result types. AdicionarOperacaoTransporte
 * calls Login first. It then registers the vehicle owners, vehicles and driver, each group in its
 * own try block so that a failure there is only logged. Next it builds the request through
 * GerarXmlAdicionarOperacaoTransporte, whose helper methods fill the contracting parties,
 * addresses and other parts. The response is converted by
 * ProcessarRetornoAdicionarOperacaoTransporte, saved to disk by SaveXml and passed to
 * ContratoFrete.ProcessarRetornoAdministradora. The token, integrator hash, configuration and
 * proxy fields are shared by all these steps.
 */
using System;
using System.Linq;
using System.Net;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.Services.WS.PEF.efrete3;

namespace DrateVio.Virtual.Services.PEF.Administradoras {
    /// <summary>
    /// Classe que implementa os serviços do EFrete 3.0
    /// </summary>
    public partial class EFrete3 : BaseObject {
        /// <summary>
        /// Connection used both for writing error log lines and for the BLL lookups (web service
        /// URL, city parameters, processing of the administrator's answer).
        /// </summary>
        private PelvivioConnection pelvivioConnection;

        /// <summary>
        /// Group and company identify the PEF when the processed answer is stored, together with
        /// the PEF sequence passed in by the caller.
        /// </summary>
        private int grupo;
        private int empresa;
        /// <summary>
        /// Sent as the Integrador of every AdicionarOperacaoTransporte request.
        /// </summary>
        private string efreteHash;
        /// <summary>
        /// Selects the authentication mode: when empty, the client certificate from the
        /// configuration is attached to the service; when filled, it is sent as the request's Token
        /// instead.
        /// </summary>
        private string efretetoken;
        /// <summary>
        /// Supplies the certificate serial and the emission environment, and receives the web
        /// service URL used in the call. The serial and URL are both later written as footer lines
        /// of the saved XML files.
        /// </summary>
        private ConfiguracaoIntegracaoAdministradora Configuracao;
        /// <summary>
        /// Turned into the web proxy of the service client before each call.
        /// </summary>
        private ProxySettings proxy;

        /// <summary>
        /// Serializa o XML no arquivo XML em disco.
        /// </summary>
        /// <param name="pXmlEnvio">XmlDocument representando o XML enviado para o WebService.</param>
        /// <param name="pXmlRetorno">XmlDocument representando o XML retornado do WebService.</param>
        private void SaveXml(string pContext, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno) {
            // The helper is disposed as soon as the pair of files is written. pContext becomes the
            // partner service name used for the directory, and pComplementoNome (the PEF sequence
            // in this class) distinguishes the file names.
            using (var fileSystem = new FileSystemHelper() {
                PartnerName = "EFrete",
                PartnerServiceName = pContext,
                DirectoryStyle = DirectoryStyle.Default,
                ServiceName = "PEF"
            }) {
                fileSystem.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            }
        }

        /// <summary>
        /// Adiciona Operacao Transporte
        /// </summary>
        public RetornoWSDrateVio AdicionarOperacaoTransporte(Types.PEF.PEF pPef) {
            // The result starts out identified by the PEF's group, company and sequence, so the
            // caller can match it to the record even when an error is returned.
            var retornoDrateVio = new RetornoWSDrateVio(true) {
                GrupoPEF = pPef.Grupo,
                EmpresaPEF = pPef.Empresa,
                SequenciaPEF = pPef.SequenciaPEF
            };
            try {
                // Runs before any registration or request. If it throws, the outer catch returns
                // an error result and nothing else is sent.
                this.Login(pPef.SequenciaPEF, (int)pPef.Administradora);

                #region Proprietario
                // Each owner code that is present is registered in turn. An error result is only
                // logged. An exception stops the remaining owners of this block, but the vehicles,
                // driver and main request still go ahead.
                try {
                    if (!string.IsNullOrEmpty(pPef.ProprietarioVeiculo.Codigo)) {
                        var retornoWSDrateVio = GravarProprietario(pPef.SequenciaPEF, pPef.ProprietarioVeiculo.Codigo, pPef);
                        if (retornoWSDrateVio.SituacaoEnvio == SituacaoEnvio.ERRO) {
                            pelvivioConnection.WriteLineLog(
                                string.Format("GravarProprietario: {0}, Retorno: {1}",
                                    pPef.ProprietarioVeiculo.Codigo, retornoWSDrateVio.MensagemCompleta),
                                    TipoMensagemLog.Erro);
                        }
                    }

                    if (!string.IsNullOrEmpty(pPef.ProprietarioCarreta1.Codigo)) {
                        var retornoWSDrateVio = GravarProprietario(pPef.SequenciaPEF, pPef.ProprietarioCarreta1.Codigo, pPef);
                        if (retornoWSDrateVio.SituacaoEnvio == SituacaoEnvio.ERRO) {
                            pelvivioConnection.WriteLineLog(
                                string.Format("GravarProprietario: {0}, Retorno: {1}",
                                    pPef.ProprietarioCarreta1.Codigo, retornoWSDrateVio.MensagemCompleta),
                                    TipoMensagemLog.Erro);
                        }
                    }

                    if (!string.IsNullOrEmpty(pPef.ProprietarioCarreta2.Codigo)) {
                        var retornoWSDrateVio = GravarProprietario(pPef.SequenciaPEF, pPef.ProprietarioCarreta2.Codigo, pPef);
                        if (retornoWSDrateVio.SituacaoEnvio == SituacaoEnvio.ERRO) {
                            pelvivioConnection.WriteLineLog(
                                string.Format("GravarProprietario: {0}, Retorno: {1}",
                                    pPef.ProprietarioCarreta2.Codigo, retornoWSDrateVio.MensagemCompleta),
                                    TipoMensagemLog.Erro);
                        }
                    }

                    if (!string.IsNullOrEmpty(pPef.ProprietarioCarreta3.Codigo)) {
                        var retornoWSDrateVio = GravarProprietario(pPef.SequenciaPEF, pPef.ProprietarioCarreta3.Codigo, pPef);
                        if (retornoWSDrateVio.SituacaoEnvio == SituacaoEnvio.ERRO) {
                            pelvivioConnection.WriteLineLog(
                                string.Format("GravarProprietario: {0}, Retorno: {1}",
                                    pPef.ProprietarioCarreta3.Codigo, retornoWSDrateVio.MensagemCompleta),
                                    TipoMensagemLog.Erro);
                        }
                    }
                }
                catch (Exception e) {
                    // Ignora quando der alguma não consegue incluir o Proprietario
                    pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                    pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
                }
                #endregion

                #region Veiculos
                // Same pattern as the owners: the tractor plate and up to three trailer plates are
                // registered when filled. Failures are logged and never stop the operation.
                try {
                    if (!string.IsNullOrEmpty(pPef.PlacaVeiculo)) {
                        var retornoWSDrateVio = GravarVeiculo(pPef.SequenciaPEF, pPef.PlacaVeiculo, pPef);
                        if (retornoWSDrateVio.SituacaoEnvio == SituacaoEnvio.ERRO) {
                            pelvivioConnection.WriteLineLog(
                                string.Format("GravarVeiculo: {0}, Retorno: {1}",
                                    pPef.PlacaVeiculo, retornoWSDrateVio.MensagemCompleta),
                                    TipoMensagemLog.Erro);
                        }
                    }
                    if (!string.IsNullOrEmpty(pPef.PlacaCarreta1)) {
                        var retornoWSDrateVio = GravarVeiculo(pPef.SequenciaPEF, pPef.PlacaCarreta1, pPef);
                        if (retornoWSDrateVio.SituacaoEnvio == SituacaoEnvio.ERRO) {
                            pelvivioConnection.WriteLineLog(
                                string.Format("GravarVeiculo: {0}, Retorno: {1}",
                                    pPef.PlacaCarreta1, retornoWSDrateVio.MensagemCompleta),
                                    TipoMensagemLog.Erro);
                        }
                    }
                    if (!string.IsNullOrEmpty(pPef.PlacaCarreta2)) {
                        var retornoWSDrateVio = GravarVeiculo(pPef.SequenciaPEF, pPef.PlacaCarreta2, pPef);
                        if (retornoWSDrateVio.SituacaoEnvio == SituacaoEnvio.ERRO) {
                            pelvivioConnection.WriteLineLog(
                                string.Format("GravarVeiculo: {0}, Retorno: {1}",
                                    pPef.PlacaCarreta2, retornoWSDrateVio.MensagemCompleta),
                                    TipoMensagemLog.Erro);
                        }
                    }
                    if (!string.IsNullOrEmpty(pPef.PlacaCarreta3)) {
                        var retornoWSDrateVio = GravarVeiculo(pPef.SequenciaPEF, pPef.PlacaCarreta3, pPef);
                        if (retornoWSDrateVio.SituacaoEnvio == SituacaoEnvio.ERRO) {
                            pelvivioConnection.WriteLineLog(
                                string.Format("GravarVeiculo: {0}, Retorno: {1}",
                                    pPef.PlacaCarreta3, retornoWSDrateVio.MensagemCompleta),
                                    TipoMensagemLog.Erro);
                        }
                    }
                }
                catch (Exception e) {
                    // Ignora quando der alguma não consegue incluir o veiculo
                    pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                    pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
                }
                #endregion

                #region Motorista
                // The driver is registered unconditionally. An error result or exception is logged
                // and the main request is still sent.
                try {
                    var retornoWSDrateVio = GravarMotorista(pPef.SequenciaPEF, pPef);
                    if (retornoWSDrateVio.SituacaoEnvio == SituacaoEnvio.ERRO) {
                        pelvivioConnection.WriteLineLog(
                            string.Format("GravarMotorista: {0}, Retorno: {1}",
                                pPef.Motorista.Codigo, retornoWSDrateVio.MensagemCompleta),
                                TipoMensagemLog.Erro);
                    }
                }
                catch (Exception e) {
                    // Ignora quando der alguma não consegue incluir o Motorista
                    pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                    pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
                }
                #endregion

                // Building the request can throw, for example on a CNPJ or RNTRC that is not
                // numeric or a missing CEP. That exception reaches the outer catch before any
                // service call is made.
                var xmlEnvio =
                    this.GerarXmlAdicionarOperacaoTransporte(
                    pPef);
                using (var svc = new PefService()) {
                    // Certificate authentication is used only when no token is held; with a token
                    // the request carries it instead.
                    if (string.IsNullOrEmpty(efretetoken)) {
                        svc.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    svc.Proxy = Network.CreateWebProxy(proxy);
                    svc.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection,
                        (Adiministradora)Adiministradora.EFrete3,
                        Configuracao.AmbienteEmissao,
                        Operacao.AdicionarOperacaoTransporte);
                    // Must be stored before ProcessarRetornoAdicionarOperacaoTransporte runs,
                    // because that method writes this URL into the footer of the saved files.
                    Configuracao.UrlWebService = svc.Url;
                    // The timeout is in milliseconds, so the call may wait up to five minutes.
                    svc.Timeout = 300000;
                    // ServicePointManager is process-wide, so this also forces TLS 1.2 on every
                    // later connection made by the process.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    var resultado = svc.AdicionarOperacaoTransporte(xmlEnvio);
                    // Conversion happens before saving because SaveXml needs the serialized
                    // documents produced here. The casts in the next line assume Serializacao
                    // returns XmlDocument instances.
                    var processarRetorno = this.ProcessarRetornoAdicionarOperacaoTransporte(xmlEnvio, resultado);
                    SaveXml("AdicionarOperacaoTransporte", pPef.SequenciaPEF.ToString(), (XmlDocument)processarRetorno.ArquivoEnvio, (XmlDocument)processarRetorno.ArquivoRetorno);

                    // Hands the converted answer to the contract logic, keyed by this object's
                    // group and company plus the PEF sequence.
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection,
                                            new ArgumentContainter(grupo, empresa, pPef.SequenciaPEF),
                                            TipoProcessamento.Virtual, processarRetorno, true);
                    // Message descriptions are appended one after the other with no separator.
                    // Here there is exactly one message, possibly with a null description.
                    processarRetorno.Mensagens.ForEach(x => retornoDrateVio.MensagemCompleta += x.Descricao);
                    retornoDrateVio.CodigoSituacaoDrateVio = 2;
                    retornoDrateVio.NumeroCIOT = processarRetorno.NumeroCIOT;
                    // These values are set whenever the call returns without an exception. The
                    // administrator's success flag only decides whether the message is a warning
                    // or an error.
                    retornoDrateVio.SituacaoEnvio = SituacaoEnvio.Aberto;
                }
            }
            catch (Exception e) {
                // Any exception from login, request building, the call or post-processing ends up
                // here, and its message replaces the result's text.
                retornoDrateVio.SituacaoEnvio = SituacaoEnvio.ERRO;
                retornoDrateVio.CodigoSituacaoDrateVio = 1;
                retornoDrateVio.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoDrateVio.MensagemCompleta);
                pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }
            return retornoDrateVio;
        }

        /// <summary>
        /// Fills the request from the PEF. For an aggregated (Agregado) trip it leaves out the
        /// start date, packaging, cargo, trips, taxes, payments, recipient, cargo owner, service
        /// taker, fees and cargo flags. The contracting parties, driver, vehicles and observations
        /// are sent in both cases.
        /// </summary>
        private AdicionarOperacaoTransporteRequest GerarXmlAdicionarOperacaoTransporte(Types.PEF.PEF pef) {
            var request = new AdicionarOperacaoTransporteRequest();

            if (pef.Agregado) {
                request.TipoViagem = TipoViagem.TAC_Agregado;
            }
            else {
                request.TipoViagem = TipoViagem.Padrao;
            }

            if (!string.IsNullOrEmpty(efretetoken)) {
                request.Token = efretetoken;
            }

            // The version number is a fixed value sent with every request.
            request.Integrador = efreteHash;
            request.Versao = 7;
            if (pef.EfreteEmissaoGratuita == 1)
                request.EmissaoGratuita = true;
            else
                request.EmissaoGratuita = false;
            request.BloquearNaoEquiparado = pef.BloquearNaoEquiparado == 1;
            // Convert.ToInt64 throws on a CNPJ with non-digit characters, so the CNPJs must arrive
            // as bare digits.
            request.MatrizCNPJ = Convert.ToInt64(pef.CnpjFilialMatriz);
            // The branch is only sent when its CNPJ text differs from the head office's; equal
            // strings leave FilialCNPJ unset.
            if (pef.CnpjFilialContratante != pef.CnpjFilialMatriz) {
                request.FilialCNPJ = Convert.ToInt64(pef.CnpjFilialContratante);
            }
            request.IdOperacaoCliente = pef.SequenciaPEF.ToString();
            if (!pef.Agregado) {
                if (pef.DtPrevisaoSaida.HasValue) {
                    request.DataInicioViagem = pef.DtPrevisaoSaida.Value;
                }
            }
            if (pef.DtPrevisaoChegada.HasValue) {
                request.DataFimViagem = pef.DtPrevisaoChegada.Value;
            }

            // Distinct nature codes across all documents, used to decide whether a single NCM code
            // can describe the cargo.
            var naturezaCargaDocs = pef.Documentos.Select(doc => new {
                doc.NaturezaMercadoria
            }).Distinct();

            if (!pef.Agregado) {
                request.TipoEmbalagem = EnumHelper.EnumValueOf<TipoEmbalagem>(pef.tipoembalagemefrete);
            }

            if (!pef.Agregado) {
                // Exactly one distinct nature gives that code. None or several fall back to the
                // fixed code. Example: documents with "1234" and "1234" give 1234; "1234" and
                // "5678" give the fallback, which Convert.ToInt32 turns into 1.
                var naturezaCarga = naturezaCargaDocs != null && naturezaCargaDocs.Any() && naturezaCargaDocs.Count() <= 1 ? naturezaCargaDocs.FirstOrDefault().NaturezaMercadoria : "0001";

                // A single nature that is null or empty leaves CodigoNCMNaturezaCarga unset.
                if (!string.IsNullOrEmpty(naturezaCarga)) {
                    request.CodigoNCMNaturezaCarga = Convert.ToInt32(naturezaCarga);
                }
                request.PesoCarga = pef.PesoTotalCarga;
            }

            string numeroCTe;
            // Only the first manifest is used. With no manifests this is null, and reading its
            // fields below throws unless MontarDocumentoViagem already returned a document number.
            var manifesto = pef.Manifestos.FirstOrDefault();

            // Example with grupo 1, empresa 2, filial 3, unidade 4, diferenciador 5, serie 6 and
            // sequence 100: an NFSEntradaMatriz manifest gives "1-2-3-4-5-6-100", any other type
            // gives "201-1-2-5-100".
            if (pef.EnviarComposicaoAdministradora == (int)EnumSimNao.Sim) {
                if (manifesto.TipoDocumento == TipoDocumento.NFSEntradaMatriz) {
                    numeroCTe = String.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", manifesto.Grupo,
                        manifesto.Empresa, manifesto.Filial, manifesto.Unidade, manifesto.DiferenciadorNumero, manifesto.Serie, manifesto.NumeroSequencia);
                }
                else {
                    numeroCTe = String.Format("{0}-{1}-{2}-{3}-{4}", "201", manifesto.Grupo, manifesto.Empresa,
                     manifesto.DiferenciadorNumero, manifesto.NumeroSequencia);
                }
            }
            else {
                // Without the composition flag the trip document number comes from
                // MontarDocumentoViagem, and the manifest-based formats are only a fallback when
                // it returns null or empty.
                numeroCTe = this.MontarDocumentoViagem(pef);
                if (string.IsNullOrEmpty(numeroCTe)) {
                    if (manifesto.TipoDocumento == TipoDocumento.NFSEntradaMatriz) {
                        numeroCTe = String.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", manifesto.Grupo,
                           manifesto.Empresa, manifesto.Filial, manifesto.Unidade, manifesto.DiferenciadorNumero, manifesto.Serie, manifesto.NumeroSequencia);
                    }
                    else {
                        numeroCTe = String.Format("{0}-{1}-{2}-{3}-{4}", "201", manifesto.Grupo, manifesto.Empresa,
                         manifesto.DiferenciadorNumero, manifesto.NumeroSequencia);
                    }
                }
            }

            // The same document number is used to build the trips and the payments.
            if (!pef.Agregado) {
                request.Viagens = this.Viagens(pef, numeroCTe).ToArray();
            }

            if (!pef.Agregado) {
                request.Impostos = this.Impostos(pef);
            }

            if (!pef.Agregado) {
                // A null list from Pagamentos leaves the request without payments instead of
                // failing.
                var pagamentos = this.Pagamentos(pef, numeroCTe);
                if (pagamentos != null) {
                    request.Pagamentos = pagamentos.ToArray();
                }
            }

            request.Contratante = this.Contratante(pef);
            request.Contratado = this.Contratado(pef);
            request.Motorista = this.Motorista(pef);
            request.Subcontratante = this.Subcontratante(pef);
            request.Consignatario = this.Consignatario(pef);

            // Built even for aggregated trips, but only sent when the trip is not aggregated.
            var destinatario = Destinatario(pef);
            if (!pef.Agregado) {
                request.Destinatario = destinatario;
            }
            if (!pef.Agregado) {
                // The cargo owner is a copy of the recipient's identification, address, contact
                // and payment-responsibility fields.
                request.ProprietarioCarga = new ProprietarioCarga() {
                    CpfOuCnpj = destinatario.CpfOuCnpj,
                    EMail = destinatario.EMail,
                    Endereco = destinatario.Endereco,
                    NomeOuRazaoSocial = destinatario.NomeOuRazaoSocial,
                    ResponsavelPeloPagamento = destinatario.ResponsavelPeloPagamento,
                    Telefones = destinatario.Telefones
                };
            }
            if (!pef.Agregado) {
                request.TomadorServico = TomadorServico(pef);
            }
            request.Veiculos = this.Veiculos(pef).ToArray();
            request.ObservacoesAoTransportador = null;

            // A null result leaves the observations unset.
            var obsCredenciado = ObservacoesAoCredenciado(pef);

            if (obsCredenciado != null) {
                request.ObservacoesAoCredenciado = obsCredenciado.ToArray();
            }

            if (!pef.Agregado) {
                // Each fee pair is sent only when its total value is positive; a zero total omits
                // both the count and the value.
                if (pef.ValorTotalTarifaSaque > 0) {
                    request.QuantidadeSaques = pef.QtdTransacaoTarifaSaque;
                    request.ValorSaques = pef.ValorTotalTarifaSaque;
                }
                if (pef.ValorTotalTarifaTransferencia > 0) {
                    request.QuantidadeTransferencias = pef.QtdTransacaoTarifaTransferencia;
                    request.ValorTransferencias = pef.ValorTotalTarifaTransferencia;
                }
            }

            if (!pef.Agregado) {
                // Convert.ToUInt16 throws on a negative value or one above 65535, which ends the
                // request with an error.
                if (pef.tipocarga == null)
                    request.CodigoTipoCarga = null;
                else
                    request.CodigoTipoCarga = Convert.ToUInt16(pef.tipocarga);

                request.AltoDesempenho = (pef.VeiculoAltoDesempenho == (byte)EnumSimNao.Sim);
                request.DestinacaoComercial = (pef.CargaDestinacaoComercial == (byte)EnumSimNao.Sim);
                request.FreteRetorno = (pef.FreteRetorno == (byte)EnumSimNao.Sim);
                // The return CEP and distance are sent only for return freight. Otherwise both are
                // explicitly nulled. A negative distance makes Convert.ToUInt32 throw.
                if (request.FreteRetorno.Value) {
                    request.CepRetorno = pef.CepRetorno;
                    request.DistanciaRetorno = Convert.ToUInt32(pef.DistanciaRetorno);
                }
                else {
                    request.CepRetorno = null;
                    request.DistanciaRetorno = null;
                }
            }

            return request;
        }

        /// <summary>
        /// Converts the service response into the administrator return type: one message, the CIOT
        /// number, and serialized copies of what was sent and received.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAdicionarOperacaoTransporte(
            AdicionarOperacaoTransporteRequest envio, AdicionarOperacaoTransporteResponse retorno) {
            var wsretorno = new RetornoWSAdministradora((Adiministradora)Adiministradora.EFrete3);
            var mensagem = new MensagemRetorno();
            // With no exception in the response, the code and description stay null, but the
            // message is still added.
            mensagem.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagem.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso) {
                mensagem.Tipo = TipoMensagemRetorno.AvisoAdministradora;
            }
            else {
                mensagem.Tipo = TipoMensagemRetorno.ErroAdministradora;
            }
            wsretorno.Mensagens.Add(mensagem);

            // The operation identifier fills both the CIOT number and the administrator's own CIOT
            // field.
            wsretorno.NumeroCIOT = retorno.CodigoIdentificacaoOperacao;
            wsretorno.NumeroCIOTAdministradoraPef = retorno.CodigoIdentificacaoOperacao;
            // These footer lines record which certificate and URL were used. They depend on
            // Configuracao.UrlWebService having been set before this call.
            var rodapeMensagens = new string[] {"Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, 
                                "URL Web Service: " + this.Configuracao.UrlWebService};
            wsretorno.ArquivoEnvio = Serializacao.Serialize(envio, rodapeMensagens);
            wsretorno.ArquivoRetorno = Serializacao.Serialize(retorno, rodapeMensagens);
            wsretorno.TagRetorno = null;
            return wsretorno;
        }

        private Consignatario Consignatario(Types.PEF.PEF pef) {
            return null;
        }

        /// <summary>
        /// The contractor is identified only by its document number and RNTRC, both converted to
        /// long.
        /// </summary>
        private Contratado Contratado(Types.PEF.PEF pef) {
            var contratado = new Contratado();
            // A Codigo that is not numeric throws here, outside the RNTRC handler, so the caller
            // sees the raw conversion message.
            contratado.CpfOuCnpj = Convert.ToInt64(pef.Contratado.Codigo);
            try {
                // Convert.ToInt64 returns 0 for a null string but throws on an empty or
                // non-numeric one.
                contratado.RNTRC = Convert.ToInt64(pef.Contratado.NumeroRntrc);
            }
            catch (Exception) {
                // A non-empty but invalid RNTRC gets a message quoting it. An empty one reaches
                // the generic message on the next throw.
                if (!(string.IsNullOrEmpty(pef.Contratado.NumeroRntrc))) {
                    throw new Exception(
                        "RNTRC do Contratante: " + pef.Contratado.NumeroRntrc + " - está em um formato inválido.");
                }
                throw new Exception("RNTRC do Contratante está em um formato inválido.");
            }
            return contratado;
        }

        /// <summary>
        /// The document number always comes from the contracting branch's CNPJ. RNTRC, name,
        /// e-mail, address and payment flag are added only when the contracting party has a code.
        /// </summary>
        private Contratante Contratante(Types.PEF.PEF pef) {
            var contratante = new Contratante();
            contratante.CpfOuCnpj = Convert.ToInt64(pef.CnpjFilialContratante);
            if (!string.IsNullOrEmpty(pef.Contratante.Codigo)) {
                try {
                    contratante.RNTRC = Convert.ToInt64(pef.Contratante.NumeroRntrc);
                }
                catch (Exception) {
                    if (!(string.IsNullOrEmpty(pef.Contratante.NumeroRntrc))) {
                        throw new Exception("RNTRC do Contratante: " + pef.Contratante.NumeroRntrc + " - está em um formato inválido.");
                    }
                    throw new Exception("RNTRC do Contratante está em um formato inválido.");
                }
                contratante.NomeOuRazaoSocial = pef.Contratante.RazaoSocial;
                if (!string.IsNullOrEmpty(pef.Contratante.Email)) {
                    contratante.EMail = pef.Contratante.Email;
                }
                contratante.Endereco = this.EnderecoContratante(pef);
                contratante.Telefones = null;
                // The contracting party is marked as responsible for payment.
                contratante.ResponsavelPeloPagamento = true;
            }
            return contratante;
        }

        /// <summary>
        /// Builds the contracting party's address. A house number is optional ("S/N" when absent),
        /// but the CEP and the city's IBGE code are required and throw when missing.
        /// </summary>
        private DrateVio.Virtual.Services.WS.PEF.efrete3.Endereco EnderecoContratante(Types.PEF.PEF pef) {
            var endereco = new DrateVio.Virtual.Services.WS.PEF.efrete3.Endereco();
            endereco.Bairro = pef.Contratante.Bairro;
            endereco.Rua = pef.Contratante.Endereco;
            if (!pef.Contratante.Numero.HasValue) {
                endereco.Numero = "S/N";
            }
            else {
                endereco.Numero = pef.Contratante.Numero.ToString();
            }
            // A missing CEP throws and so aborts the whole request through the caller's catch.
            if (!pef.Contratante.Cep.HasValue) {
                throw new Exception("Não foi possível determinar o CEP do Contratante.");
            }
            else {
                endereco.CEP = String.Format(pef.Contratante.Cep.ToString().LPad(8, '0'), "{0:0000-000");
            }
            // The city is looked up by country, state and city name to obtain the IBGE
            // municipality code the service expects.
            var cidade_Parametro = new BLL.Cidade_Parametro(pelvivioConnection);
            var cidade = cidade_Parametro.Select(pef.Contratante.Pais, pef.Contratante.Uf, pef.Contratante.Cidade);
            if (!cidade.CodigoIBGE.HasValue) {
                throw new Exception("Não foi possível determinar o código do IBGE do município do Contratante.");
            }
            endereco.CodigoMunicipio = cidade.CodigoIBGE.Value;
            if (!string.IsNullOrEmpty(pef.Contratante.Complemento)) {
                endereco.Complemento = pef.Contratante.Complemento;
            }
            return endereco;
        }

        /// <summary>
        /// Returns null when the sender has no code, so the request then carries no sender.
        /// </summary>
        private Remetente Remetente(Types.PEF.PEF pef ) {
            Remetente remetente = null;
            if (!string.IsNullOrEmpty(pef.Remetente.Codigo)) {
                remetente = new Remetente();
                remetente.CpfOuCnpj = Convert.ToInt64(pef.Remetente.Codigo);
                remetente.NomeOuRazaoSocial = pef.Remetente.RazaoSocial;
                // The sender is never marked as responsible for payment.
                remetente.ResponsavelPeloPagamento = false;
                if (!string.IsNullOrEmpty(pef.Remetente.Email)) {
                    remetente.EMail = pef.Remetente.Email;
                }
                remetente.Endereco = this.EnderecoRemetente(pef);
                remetente.Telefones = this.TelefonesRemetente(pef);
            }
            return remetente;
        }
    }
}
