/*
 * Builds and sends the cancel and close requests for a transport operation through the EFrete2
 * PefService, and maps its replies back into the application's return types.
 * CancelarOperacaoTransporte and EncerrarOperacaoTransporte follow the same sequence: log in,
 * build the request, set up the service, call it, wrap the reply in a RetornoWSAdministradora,
 * save both XML documents, pass the result to ContratoFrete.ProcessarRetornoAdministradora, and
 * return a RetornoWSDrateVio. The partial class keeps shared state in fields such as efretetoken,
 * efreteHash, proxy and Configuracao, and the request builders and the service setup read them.
 * NotasFiscais2 and DocumentosCarga2 turn a PEF's documents into NotaFiscal2 entries for a trip
 * request.
 */
using DrateVio.Virtual.Types;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using DrateVio.Virtual.Util;
using System.Xml;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Util.Helpers;
using System.Threading;
using System;
using DrateVio.Virtual.Services.WS.PEF.efrete2;
using Enums = DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.BLL;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    using DrateVio.Virtual.Util.Helpers;
    using System.Collections.Generic;

    public partial class EFrete2 : BaseObject
    {
        /// <summary>
        /// Returns null, not an empty list, when no invoice in any document of the PEF matches the
        /// manifest. Otherwise it returns one NotaFiscal2 for each matching invoice, in document
        /// order and then invoice order.
        /// </summary>
        private List<NotaFiscal2> NotasFiscais2(Types.DUV manif, Types.PEF.PEF pef)
        {

            List<NotaFiscal2> listaNota = null;

            foreach (var documento in pef.Documentos)
            {

                foreach (var nota in documento.NotasFiscais)
                {

                    // The manifest's document type selects the matching rule. For an invoice
                    // manifest all eight composition keys must match. For any other type only the
                    // type, group, company, number differentiator and sequence number are
                    // compared, and branch, unit and series are ignored.
                    if (manif.TipoDocumento == (Types.Enums.TipoDocumento)TipoDocumento.NOTAFISCAL)
                    {

                        if (nota.TipoDocumentoComposicao != (byte)BLL.TipoDocumento.NOTAFISCAL ||
                           nota.GrupoComposicao != manif.Grupo ||
                           nota.EmpresaComposicao != manif.Empresa ||
                           nota.FilialComposicao != manif.Filial ||
                           nota.UnidadeComposicao != manif.Unidade ||
                           nota.DiferenciadorNumeroComposicao != manif.DiferenciadorNumero ||
                           nota.SerieComposicao != manif.Serie ||
                           nota.NumeroComposicao != manif.NumeroSequencia
                            )
                        {
                            // An invoice that differs in any one key is skipped, so two invoices
                            // with the same keys in different documents are both kept.
                            continue;
                        }

                    }
                    else
                    {

                        if (nota.TipoDocumentoComposicao != (byte)BLL.TipoDocumento.MANIFESTO ||
                          nota.GrupoComposicao != manif.Grupo ||
                          nota.EmpresaComposicao != manif.Empresa ||
                          nota.DiferenciadorNumeroComposicao != manif.DiferenciadorNumero ||
                          nota.NumeroComposicao != manif.NumeroSequencia
                           )
                        {
                            continue;
                        }
                    }

                    NotaFiscal2 notaFiscal2 = new NotaFiscal2();

                    notaFiscal2.Numero = nota.NumeroNotaFiscal.ToString();
                    notaFiscal2.Serie = nota.SerieNotaFiscal;
                    notaFiscal2.Data = nota.DtEmissaoNotaFiscal;
                    notaFiscal2.ValorTotal = nota.ValorTotal;
                    notaFiscal2.ValorDaMercadoriaPorUnidade = nota.ValorMercadoriaPorUnidade;
                    notaFiscal2.QuantidadeDaMercadoriaNoEmbarque = nota.QuantidadeMercadoriaEmbarque;

                    // An empty or null code leaves CodigoNCMNaturezaCarga at its default. A
                    // non-numeric code makes Convert.ToInt32 throw FormatException, which stops
                    // the whole list from being built.
                    if (!string.IsNullOrEmpty(nota.CodigoOmaNaturezaMercadoria))
                    {
                        notaFiscal2.CodigoNCMNaturezaCarga = Convert.ToInt32(nota.CodigoOmaNaturezaMercadoria);
                    }

                    // Code 1 maps to Tonelada and 2 to Kg. Every other value, including 0, maps to
                    // Indefinido rather than failing.
                    switch (nota.UnidadeMedidaMercadoria)
                    {
                        case 1:
                            notaFiscal2.UnidadeDeMedidaDaMercadoria = DrateVio.Virtual.Services.WS.PEF.efrete2.UnidadeDeMedidaDaMercadoria1.Tonelada;
                            break;
                        case 2:
                            notaFiscal2.UnidadeDeMedidaDaMercadoria = DrateVio.Virtual.Services.WS.PEF.efrete2.UnidadeDeMedidaDaMercadoria1.Kg;
                            break;
                        default:
                            notaFiscal2.UnidadeDeMedidaDaMercadoria = DrateVio.Virtual.Services.WS.PEF.efrete2.UnidadeDeMedidaDaMercadoria1.Indefinido;
                            break;
                    }

                    // Unlike the unit of measure, an unknown calculation type is not defaulted. It
                    // throws NotImplementedException with the value in the message, and any
                    // caller's catch block turns that into a failure.
                    switch (nota.TipoCalculo)
                    {
                        case (byte)TipoCalculoPEF.SemQuebra:
                            notaFiscal2.TipoDeCalculo = ViagemTipoDeCalculo1.SemQuebra;
                            break;
                        case (byte)TipoCalculoPEF.QuebraSomenteUltrapassado:
                            notaFiscal2.TipoDeCalculo = ViagemTipoDeCalculo1.QuebraSomenteUltrapassado;
                            break;
                        case (byte)TipoCalculoPEF.QuebraIntegral:
                            notaFiscal2.TipoDeCalculo = ViagemTipoDeCalculo1.QuebraIntegral;
                            break;
                        default:
                            throw new NotImplementedException(string.Format("Tipo de Calculo {0} não está implementado. ", nota.TipoCalculo));
                    }

                    notaFiscal2.ToleranciaDePerdaDeMercadoria = toleranciadeperdademercadoriaNotaFiscal1(nota);


                    // The list is created lazily, so it exists only when at least one invoice
                    // passed the filter.
                    if (listaNota == null)
                    {
                        listaNota = new List<NotaFiscal2>();
                    }

                    listaNota.Add(notaFiscal2);

                }
            }

            return listaNota;
        }

        /// <summary>
        /// Makes one NotaFiscal2 from each document itself, with no filtering by manifest keys. It
        /// returns null when pef.Documentos is empty.
        /// </summary>
        private List<NotaFiscal2> DocumentosCarga2(Types.DUV manif, Types.PEF.PEF pef)
        {

            List<NotaFiscal2> listaNota = null;

            foreach (var documento in pef.Documentos)
            {

                NotaFiscal2 notaFiscal2 = new NotaFiscal2();

                notaFiscal2.Numero = documento.NumeroSequenciaDocumento.ToString();
                notaFiscal2.Serie = documento.SerieSigla;
                notaFiscal2.Data = documento.DtEmissaoDocumento;
                notaFiscal2.ValorTotal = documento.ValorMercadoria;
                notaFiscal2.ValorDaMercadoriaPorUnidade = documento.ValorMercadoriaPorUnidade;
                // Weights below 1 are raised to 1. For example, 0 or 0.4 becomes 1, while 2.5
                // stays 2.5.
                notaFiscal2.QuantidadeDaMercadoriaNoEmbarque = documento.Peso < 1 ? 1 : documento.Peso;

                // The same rules apply as for invoices: an empty nature code is skipped, and a
                // non-numeric one throws FormatException.
                if (!string.IsNullOrEmpty(documento.NaturezaMercadoria))
                {
                    notaFiscal2.CodigoNCMNaturezaCarga = Convert.ToInt32(documento.NaturezaMercadoria);
                }

                switch (documento.UnidadeMedidaMercadoria)
                {
                    case 1:
                        notaFiscal2.UnidadeDeMedidaDaMercadoria = DrateVio.Virtual.Services.WS.PEF.efrete2.UnidadeDeMedidaDaMercadoria1.Tonelada;
                        break;
                    case 2:
                        notaFiscal2.UnidadeDeMedidaDaMercadoria = DrateVio.Virtual.Services.WS.PEF.efrete2.UnidadeDeMedidaDaMercadoria1.Kg;
                        break;
                    default:
                        notaFiscal2.UnidadeDeMedidaDaMercadoria = DrateVio.Virtual.Services.WS.PEF.efrete2.UnidadeDeMedidaDaMercadoria1.Indefinido;
                        break;
                }

                // Document calculation types outside the three known values throw
                // NotImplementedException, just as they do for invoices.
                switch (documento.TipoCalculo)
                {
                    case (byte)TipoCalculoPEF.SemQuebra:
                        notaFiscal2.TipoDeCalculo = ViagemTipoDeCalculo1.SemQuebra;
                        break;
                    case (byte)TipoCalculoPEF.QuebraSomenteUltrapassado:
                        notaFiscal2.TipoDeCalculo = ViagemTipoDeCalculo1.QuebraSomenteUltrapassado;
                        break;
                    case (byte)TipoCalculoPEF.QuebraIntegral:
                        notaFiscal2.TipoDeCalculo = ViagemTipoDeCalculo1.QuebraIntegral;
                        break;
                    default:
                        throw new NotImplementedException(string.Format("Tipo de Calculo {0} não está implementado. ", documento.TipoCalculo));
                }

                notaFiscal2.ToleranciaDePerdaDeMercadoria = toleranciadeperdademercadoriaDocumento1(documento);

                if (listaNota == null)
                {
                    listaNota = new List<NotaFiscal2>();
                }

                listaNota.Add(notaFiscal2);

            }

            return listaNota;
        }

        /// <summary>
        /// Ignores its argument and always returns tolerance type Nenhum with value 0.
        /// </summary>
        private ToleranciaDePerdaDeMercadoria1 toleranciadeperdademercadoriaNotaFiscal1(Types.PEF.NotaFiscal notafiscal)
        {

            ToleranciaDePerdaDeMercadoria1 tolerancia = new ToleranciaDePerdaDeMercadoria1();
            tolerancia.Tipo = TipoToleranciaDePerdaDeMercadoria1.Nenhum;
            tolerancia.Valor = 0;

            return tolerancia;
        }

        /// <summary>
        /// Like the invoice version, this ignores the document and always returns Nenhum with value
        /// 0.
        /// </summary>
        private ToleranciaDePerdaDeMercadoria1 toleranciadeperdademercadoriaDocumento1(Documento notafiscal)
        {

            ToleranciaDePerdaDeMercadoria1 tolerancia = new ToleranciaDePerdaDeMercadoria1();
            tolerancia.Tipo = TipoToleranciaDePerdaDeMercadoria1.Nenhum;
            tolerancia.Valor = 0;

            return tolerancia;
        }

        /// <summary>
        /// Wraps an AdicionarViagem reply in a single MensagemRetorno. It adds both messages
        /// serialized with a header that names the certificate serial and the web service URL.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAdicionarViagem(AdicionarViagemRequest envio, AdicionarViagemResponse retorno)
        {
            RetornoWSAdministradora retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.EFrete2);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();
            // When the reply carries no Excecao, the null-conditional access leaves both the error
            // code and the description null.
            mensagemRetorno.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagemRetorno.Descricao = retorno.Excecao?.Mensagem;

            // Only an explicit true counts as success, and any other value is recorded as Falha.
            if (retorno.Sucesso == true)
            {
                mensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Falha;
            }

            retornoWSAdministradora.Mensagens.Add(mensagemRetorno);

            // The header reads Configuracao.UrlWebService, so the caller must store the URL in use
            // before calling this method, or the saved files show a stale value.
            var listaString = new[] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };


            retornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(envio, listaString);
            retornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(retorno, listaString);
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        /// <summary>
        /// Stores the connection, group, company, integration configuration and integrator hash
        /// without checking them. The request builders later send the hash as Integrador.
        /// </summary>
        public EFrete2(PelvivioConnection pConexao, int pGrupo, int pEmpresa, ConfiguracaoIntegracaoAdministradora pConfiguracao, string pEfreteHash)
        {
            grupo = pGrupo;
            empresa = pEmpresa;
            pelvivioConnection = pConexao;
            Configuracao = pConfiguracao;
            efreteHash = pEfreteHash;
        }

        /// <summary>
        /// Cancelar a viagem na administradora. Somente na EFrete.
        /// </summary>
        /// <param name="pPef">Instancia do PEF, para pegar o CIOT</param>
        /// <param name="pMotivoCancelamento">Motivo do cancelamento na administradora</param>
        /// <returns>Retorna informações do cancelamento da viagem na administradora</returns>
        public RetornoWSDrateVio CancelarOperacaoTransporte(Types.PEF.PEF pPef, string pMotivoCancelamento)
        {
            // The result is stamped with the PEF's group, company and sequence first, so both the
            // success and failure paths return those identifiers.
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pPef.Grupo,
                EmpresaPEF = pPef.Empresa,
                SequenciaPEF = pPef.SequenciaPEF
            };

            try
            {
                // Login runs before the request is built and before the service is configured.
                this.Login(pPef.SequenciaPEF, (int)pPef.Administradora);

                var cancelarOperacaoTransporte = GerarXmlCancelarOperacaoTransporte(pPef, pMotivoCancelamento);

                using (PefService service = new PefService())
                {
                    // A client certificate, found by its configured serial, is attached only when
                    // no token is present. With a token, the request carries the token instead.
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        service.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }

                    service.Proxy = Network.CreateWebProxy(this.proxy);

                    service.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Enums.Adiministradora.EFrete2, Configuracao.AmbienteEmissao, Enums.Operacao.AdicionarViagem);
                    // The URL is copied back into Configuracao because
                    // ProcessarRetornoCancelarOperacaoTransporte writes it into the serialized
                    // file header.
                    Configuracao.UrlWebService = service.Url;

                    // The timeout is in milliseconds, so 300000 allows up to five minutes for the
                    // call.
                    service.Timeout = 300000;

                    // ServicePointManager.SecurityProtocol is process-wide, so forcing TLS 1.2
                    // here also affects other connections made by this process.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    var retorno = service.CancelarOperacaoTransporte(cancelarOperacaoTransporte);

                    var mensagem = this.ProcessarRetornoCancelarOperacaoTransporte(cancelarOperacaoTransporte, retorno);

                    // The casts to XmlDocument rely on Serializacao.Serialize returning that type.
                    // If it does not, the cast throws and the catch block reports a failure.
                    SaveXml("CancelarOperacaoTransporte", pPef.SequenciaPEF.ToString(), (XmlDocument)mensagem.ArquivoEnvio, (XmlDocument)mensagem.ArquivoRetorno);

                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pPef.SequenciaPEF, pMotivoCancelamento), Enums.TipoProcessamento.CancelarOperacaoTransporte, mensagem, true);

                    // The descriptions are joined with no separator. A message with a null
                    // description adds nothing.
                    mensagem.Mensagens.ForEach(x =>
                    {
                        retornoWSDrateVio.MensagemCompleta += x.Descricao;
                    });

                    // Sucesso here means the whole call and its processing finished without
                    // throwing. The administradora's own success or failure is carried in the
                    // messages, not in this field.
                    retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                    retornoWSDrateVio.CodigoSituacaoDrateVio = 4;
                }
            }
            catch (Exception ex)
            {
                // Any exception, from login, the call, XML saving or persistence, yields Falha
                // with CodigoSituacaoDrateVio 1 and the exception message. The error is also
                // written to the console and to the connection log.
                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);

            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Sends the token only when one is present, and always sends the integrator hash, the
        /// operation identifier stored on the PEF, the reason and version 1.
        /// </summary>
        private CancelarOperacaoTransporteRequest GerarXmlCancelarOperacaoTransporte(Types.PEF.PEF pef, string pMotivoCancelamento)
        {
            var XmlCancelarOperacaoTransporte = new CancelarOperacaoTransporteRequest();

            if (!string.IsNullOrEmpty(efretetoken))
            {
                XmlCancelarOperacaoTransporte.Token = efretetoken;
            }
            XmlCancelarOperacaoTransporte.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;
            XmlCancelarOperacaoTransporte.Integrador = efreteHash;
            XmlCancelarOperacaoTransporte.Motivo = pMotivoCancelamento;
            XmlCancelarOperacaoTransporte.Versao = 1;

            return XmlCancelarOperacaoTransporte;
        }

        /// <summary>
        /// This works like the other reply processors, but also copies the cancellation protocol
        /// into NumeroProtocoloCancelamento.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCancelarOperacaoTransporte(CancelarOperacaoTransporteRequest envio, CancelarOperacaoTransporteResponse retorno)
        {
            RetornoWSAdministradora retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.EFrete2);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();
            mensagemRetorno.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagemRetorno.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso == true)
            {
                mensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Falha;
            }

            retornoWSAdministradora.Mensagens.Add(mensagemRetorno);

            retornoWSAdministradora.NumeroProtocoloCancelamento = retorno.Protocolo;

            var listaString = new[] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            retornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(envio, listaString);
            retornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(retorno, listaString);


            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        /// <summary>
        /// Follows the same sequence as CancelarOperacaoTransporte, but builds a close request and
        /// passes no reason to ProcessarRetornoAdministradora.
        /// </summary>
        public RetornoWSDrateVio EncerrarOperacaoTransporte(Types.PEF.PEF pPef)
        {
            var retorno = new RetornoWSDrateVio(true);
            retorno.GrupoPEF = pPef.Grupo;
            retorno.EmpresaPEF = pPef.Empresa;
            retorno.SequenciaPEF = pPef.SequenciaPEF;

            try
            {
                this.Login(pPef.SequenciaPEF, (int)pPef.Administradora);

                var encerrarOperacaoTransporte = GerarXmlEncerrarOperacaoTransporte(pPef);

                using (PefService service = new PefService())
                {
                    // As with cancellation, the certificate is attached only when there is no
                    // token.
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        service.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }

                    service.Proxy = Network.CreateWebProxy(this.proxy);

                    service.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Enums.Adiministradora.EFrete2, Configuracao.AmbienteEmissao, Enums.Operacao.AdicionarViagem);
                    // This must be set before the reply is processed so the saved file header
                    // shows the URL actually called.
                    Configuracao.UrlWebService = service.Url;

                    service.Timeout = 300000;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    var retornoWS = service.EncerrarOperacaoTransporte(encerrarOperacaoTransporte);

                    var mensagem = this.ProcessarRetornoEncerrarOperacaoTransporte(encerrarOperacaoTransporte, retornoWS);

                    SaveXml("EncerrarOperacaoTransporte", pPef.SequenciaPEF.ToString(), (XmlDocument)mensagem.ArquivoEnvio, (XmlDocument)mensagem.ArquivoRetorno);

                    // The ArgumentContainter here carries only group, company and PEF sequence.
                    // The cancel path also passes the reason.
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pPef.SequenciaPEF), Enums.TipoProcessamento.EncerrarOperacaoTransporte, mensagem, true);

                    mensagem.Mensagens.ForEach(x =>
                    {
                        retorno.MensagemCompleta += x.Descricao;
                    });

                    // The success code set here is 3, while cancellation sets 4. The failure path
                    // sets 1 in both methods.
                    retorno.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
                    retorno.CodigoSituacaoDrateVio = 3;
                }
            }
            catch (Exception ex)
            {
                // The failure handling is the same as in cancellation: the message and stack trace
                // are logged, and the PEF identifiers set at the start are kept.
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);

            }

            return retorno;

        }

        /// <summary>
        /// Besides the token, integrator hash, version and operation identifier, the close request
        /// carries the PEF's total cargo weight, the taxes built by Impostos, and its withdrawal
        /// and transfer transaction counts.
        /// </summary>
        private EncerrarOperacaoTransporteRequest GerarXmlEncerrarOperacaoTransporte(Types.PEF.PEF pef)
        {
            var XmlEncerrarOperacaoTransporte = new EncerrarOperacaoTransporteRequest();

            if (!string.IsNullOrEmpty(efretetoken))
            {
                XmlEncerrarOperacaoTransporte.Token = efretetoken;
            }

            XmlEncerrarOperacaoTransporte.Integrador = efreteHash;
            XmlEncerrarOperacaoTransporte.Versao = 1;
            XmlEncerrarOperacaoTransporte.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;
            XmlEncerrarOperacaoTransporte.PesoCarga = pef.PesoTotalCarga;
            XmlEncerrarOperacaoTransporte.Impostos = this.Impostos(pef);
            XmlEncerrarOperacaoTransporte.QuantidadeSaques = pef.QtdTransacaoTarifaSaque;
            XmlEncerrarOperacaoTransporte.QuantidadeTransferencias = pef.QtdTransacaoTarifaTransferencia;

            return XmlEncerrarOperacaoTransporte;
        }

        /// <summary>
        /// Also records the closing protocol and the operation identifier returned by the service,
        /// so the persistence step receives the values the service sent back.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoEncerrarOperacaoTransporte(EncerrarOperacaoTransporteRequest envio, EncerrarOperacaoTransporteResponse retorno)
        {
            RetornoWSAdministradora retornoWSAdministradora = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.EFrete2);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();
            mensagemRetorno.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagemRetorno.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso == true)
            {
                mensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Falha;
            }

            retornoWSAdministradora.Mensagens.Add(mensagemRetorno);

            retornoWSAdministradora.NumeroProtocoloEncerramento = retorno.Protocolo;
            retornoWSAdministradora.NumeroCIOT = retorno.CodigoIdentificacaoOperacao;

            var listaString = new[] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            retornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(envio, listaString);
            retornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(retorno, listaString);


            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }
    }
}
