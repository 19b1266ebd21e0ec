/*
 * Cancels and closes freight transport operations, identified by their CIOT number, through the
 * eFrete PefService web-service client. It also holds helpers that map PEF documents and invoices
 * into eFrete NotaFiscal2 records and wrap service replies. CancelarOperacaoTransporte and
 * EncerrarOperacaoTransporte follow the same path: Login, build the request, set up the client
 * (certificate or token, proxy, URL, TLS 1.2), call the service, turn the response into a
 * RetornoWSAdministradora, save both XML documents, pass that result to
 * ContratoFrete.ProcessarRetornoAdministradora, then fill the RetornoWSDrateVio returned to the
 * caller. The fields grupo, empresa, pelvivioConnection, Configuracao, efreteHash and efretetoken
 * are shared state read across these steps. Configuracao.UrlWebService is written during each call
 * so the serialized XML headers carry the URL actually used.
 */
using DrateVio.Helpers;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.efrete;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    // 50 EFRETE
    public partial class EFrete1 : BaseObject
    {
        /// <summary>
        /// Keeps the connection, the group/company pair, the integration settings and the
        /// integrator hash for later calls. The hash is sent as Integrador in the requests built
        /// here, and the connection serves both the URL lookup and error logging.
        /// </summary>
        public EFrete1(PelvivioConnection pConexao, int pGrupo, int pEmpresa, ConfiguracaoIntegracaoAdministradora pConfiguracao, string pEfreteHash)
        {
            grupo = pGrupo;
            empresa = pEmpresa;
            pelvivioConnection = pConexao;
            Configuracao = pConfiguracao;
            efreteHash = pEfreteHash;
        }

        /// <summary>
        /// Cancels an operation at eFrete using the PEF's CIOT number and the given reason, and
        /// returns a RetornoWSDrateVio keyed by the PEF's group, company and sequence. On success
        /// it reports Autorizado with PEF status Cancelado. On any exception it reports
        /// NaoAutorizada with Rejeitado and the exception text, and never rethrows.
        /// </summary>
        public RetornoWSDrateVio CancelarOperacaoTransporte(Types.PEF.PEF pPef, string pMotivoCancelamento)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true);
            retornoWSDrateVio.GrupoPEF = pPef.Grupo;
            retornoWSDrateVio.EmpresaPEF = pPef.Empresa;
            retornoWSDrateVio.SequenciaPEF = pPef.SequenciaPEF;

            try
            {
                #region Login na Administradora
                // Login runs before the request is built, so the request's Token and the
                // certificate check below both read efretetoken as it stands after this call. A
                // failure here skips the web-service call and goes straight to the catch block.
                Login(pPef.SequenciaPEF, (int)pPef.Administradora);
                #endregion

                CancelarOperacaoTransporteRequest pefCancelarOperacaoTransporte = GerarXmlCancelarOperacaoTransporte(pPef, pMotivoCancelamento);

                using (PefService servico = new PefService())
                {
                    #region configurando certificado digital
                    //caso o eFrete retorne uma mensagem como "Problemas ao conectar com o Web Service. Verifique as configurações de SSL, DCOM, Software Antivirus e/ou Firewall.  Consulte o LOG para mais detalhes" ou "Acesso negado. O certificado não possuí permissão para acessar esse web service.”, solicitar que a administradora informe o tipo CN do Certificado que usado para homologação/produção
                    if (String.IsNullOrEmpty(efretetoken))
                        servico.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));

                    // The client certificate above is attached only when efretetoken is empty, and
                    // the request carries Token only when it is not, so exactly one of the two
                    // authentication means is used.
                    servico.Proxy = Network.CreateWebProxy(proxy);
                    // The URL is looked up with Operacao.Emissao for the configured
                    // AmbienteEmissao, so cancellation goes to the endpoint resolved for that
                    // operation and environment.
                    servico.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.Emissao);
                    // Storing the URL in Configuracao before
                    // ProcessarRetornoCancelarOperacaoTransporte runs is what lets the serialized
                    // XML headers show the endpoint really called. Moving this line after that
                    // call would put the previous value in the headers.
                    Configuracao.UrlWebService = servico.Url;
                    #endregion
                    // ServicePointManager.SecurityProtocol is process-wide, so this forces TLS 1.2
                    // for every later outgoing connection in the process, not only this one. It
                    // must be set before the request is sent.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    // A connection failure throws here and lands in the catch block. A response
                    // with Sucesso false is not an exception at this point and is passed on for
                    // processing.
                    CancelarOperacaoTransporteResponse pefCancelarOperacaoTransporteRetorno = servico.CancelarOperacaoTransporte(pefCancelarOperacaoTransporte);
                    RetornoWSAdministradora rWS = this.ProcessarRetornoCancelarOperacaoTransporte(pefCancelarOperacaoTransporte, pefCancelarOperacaoTransporteRetorno);
                    #region Serialização do XML de envio e retorno
                    // The XML is saved before ProcessarRetornoAdministradora runs, so the exchange
                    // is kept even when that call fails afterwards. The explicit casts need
                    // Serializacao.Serialize to have produced XmlDocument objects; otherwise an
                    // InvalidCastException is raised and caught below.
                    SaveXml("CancelarOperacaoTransporte", pPef.SequenciaPEF.ToString(), (XmlDocument)rWS.ArquivoEnvio, (XmlDocument)rWS.ArquivoRetorno);
                    #endregion

                    // The ArgumentContainter here carries the cancellation reason as well as
                    // group, company and sequence; the closing call passes no reason.
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pPef.SequenciaPEF, pMotivoCancelamento), TipoProcessamento.CancelarOperacaoTransporte, rWS, true);
                    // Appends every message description with no separator. A null Descricao, as
                    // when the reply has no Excecao, appends nothing.
                    rWS.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                    // Autorizado and Cancelada are reached only when the reply's Sucesso is true: a
                    // false one is an Erro message, on which ProcessarRetornoAdministradora throws.
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Autorizado;
                    retornoWSDrateVio.CodigoSituacaoDrateVio = (int)SituacaoPEF.Cancelado;
                }
            }
            catch (Exception exc)
            {
                // Any failure, from Login through result processing, overrides the try block's
                // outcome: the status becomes NaoAutorizada/Rejeitado, and MensagemCompleta is
                // replaced, not appended to, by the exception message.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.NaoAutorizada;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)SituacaoPEF.Rejeitado;
                retornoWSDrateVio.MensagemCompleta = exc.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                // Message and stack trace go to the connection log as two separate error lines.
                // Since nothing is rethrown, callers learn of the failure only through the
                // returned object.
                pelvivioConnection.WriteLineLog(exc.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(exc.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;

        }

        /// <summary>
        /// Fills the cancellation request from the PEF's administrator CIOT number, the reason text
        /// and the integrator hash, with Versao fixed at 1. Token is set only when efretetoken is
        /// non-empty, matching the certificate rule in the callers.
        /// </summary>
        private CancelarOperacaoTransporteRequest GerarXmlCancelarOperacaoTransporte(Types.PEF.PEF pef, string pMotivoCancelamento)
        {
            CancelarOperacaoTransporteRequest c = new CancelarOperacaoTransporteRequest();
            if (!String.IsNullOrEmpty(efretetoken))
                c.Token = efretetoken;

            c.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;
            c.Integrador = efreteHash;
            c.Motivo = pMotivoCancelamento;
            c.Versao = 1;

            return c;
        }

        /// <summary>
        /// Wraps the cancellation response into a RetornoWSAdministradora holding one message, the
        /// cancellation protocol number and both XML documents. The message type follows Sucesso:
        /// SCE when true, Erro when false. Its text is Excecao.Mensagem, or null when Excecao is
        /// absent. For example, Sucesso false with an Excecao yields an Erro message carrying that
        /// exception's text.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCancelarOperacaoTransporte(CancelarOperacaoTransporteRequest envio, CancelarOperacaoTransporteResponse retorno)
        {
            RetornoWSAdministradora rWSA = new RetornoWSAdministradora(Adiministradora.EFrete);

            MensagemRetorno mRetorno = new MensagemRetorno();
            mRetorno.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
                mRetorno.Tipo = TipoMensagemRetorno.SCE;
            else
                mRetorno.Tipo = TipoMensagemRetorno.Erro;
            rWSA.Mensagens.Add(mRetorno);

            rWSA.NumeroProtocoloCancelamento = retorno.Protocolo;

            // Both documents get the same two header lines, certificate serial and web-service
            // URL. The URL is read from Configuracao, which the caller sets just before this
            // method runs.
            String[] titulo = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            rWSA.ArquivoEnvio = Serializacao.Serialize(envio, titulo);
            rWSA.ArquivoRetorno = Serializacao.Serialize(retorno, titulo);
            rWSA.TagRetorno = null;

            return rWSA;
        }

        /// <summary>
        /// Closes an operation at eFrete with the same flow as CancelarOperacaoTransporte. Instead
        /// of a reason it sends weight, taxes and fee-transaction counts, and it reports Encerrado
        /// on success.
        /// </summary>
        public RetornoWSDrateVio EncerrarOperacaoTransporte(Types.PEF.PEF pPef)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true);
            retornoWSDrateVio.GrupoPEF = pPef.Grupo;
            retornoWSDrateVio.EmpresaPEF = pPef.Empresa;
            retornoWSDrateVio.SequenciaPEF = pPef.SequenciaPEF;

            try
            {
                #region Login na Administradora
                // As in cancellation, Login must come before request building and before the token
                // check on the client.
                Login(pPef.SequenciaPEF, (int)pPef.Administradora);
                #endregion

                EncerrarOperacaoTransporteRequest pefencerraroperacaotransporte = GerarXmlEncerrarOperacaoTransporte(pPef);

                using (PefService servico = new PefService())
                {
                    #region configurando certificado digital
                    //caso o eFrete retorne uma mensagem como "Problemas ao conectar com o Web Service. Verifique as configurações de SSL, DCOM, Software Antivirus e/ou Firewall.  Consulte o LOG para mais detalhes" ou "Acesso negado. O certificado não possuí permissão para acessar esse web service.”, solicitar que a administradora informe o tipo CN do Certificado que usado para homologação/produção
                    if (String.IsNullOrEmpty(efretetoken))
                        servico.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));

                    // Certificate or token, never both, as in cancellation. The URL is likewise
                    // resolved with Operacao.Emissao and stored in Configuracao so the XML headers
                    // show it.
                    servico.Proxy = Network.CreateWebProxy(proxy);
                    servico.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.Emissao);
                    Configuracao.UrlWebService = servico.Url;
                    #endregion
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    EncerrarOperacaoTransporteResponse encerraroperacaoretorno = servico.EncerrarOperacaoTransporte(pefencerraroperacaotransporte);
                    RetornoWSAdministradora rWS = this.ProcessarRetornoEncerrarOperacaoTransporte(pefencerraroperacaotransporte, encerraroperacaoretorno);

                    #region Serialização do XML de envio e retorno
                    // Saved under the name EncerrarOperacaoTransporte with the PEF sequence as
                    // key, before the result is processed.
                    SaveXml("EncerrarOperacaoTransporte", pPef.SequenciaPEF.ToString(), (XmlDocument)rWS.ArquivoEnvio, (XmlDocument)rWS.ArquivoRetorno);
                    #endregion

                    // No reason is passed here; group, company and sequence alone identify the PEF
                    // for result processing.
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pPef.SequenciaPEF), TipoProcessamento.EncerrarOperacaoTransporte, rWS, true);
                    rWS.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Autorizado;
                    // Encerrado is reported only when the reply's Sucesso is true. The same rule
                    // applies as for cancellation.
                    retornoWSDrateVio.CodigoSituacaoDrateVio = (int)SituacaoPEF.Encerrado;
                }
            }
            catch (Exception exc)
            {
                // Same failure handling as cancellation: the status becomes Rejeitado and the
                // exception text replaces any collected messages.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.NaoAutorizada;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)SituacaoPEF.Rejeitado;
                retornoWSDrateVio.MensagemCompleta = exc.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                pelvivioConnection.WriteLineLog(exc.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(exc.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the closing request from the CIOT number, total cargo weight, taxes from
        /// Impostos(pef) and the PEF's counts of withdrawal and transfer fee transactions. It adds
        /// Versao 1 and the integrator hash, and Token only when efretetoken is non-empty.
        /// </summary>
        private EncerrarOperacaoTransporteRequest GerarXmlEncerrarOperacaoTransporte(Types.PEF.PEF pef)
        {
            EncerrarOperacaoTransporteRequest encerraroperacaorequest = new EncerrarOperacaoTransporteRequest();

            if (!String.IsNullOrEmpty(efretetoken))
                encerraroperacaorequest.Token = efretetoken;

            encerraroperacaorequest.Integrador = efreteHash;
            encerraroperacaorequest.Versao = 1;
            encerraroperacaorequest.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;
            encerraroperacaorequest.PesoCarga = pef.PesoTotalCarga;
            // Impostos works from the same PEF. An exception there aborts the closing before any
            // web-service call, since request building happens first.
            encerraroperacaorequest.Impostos = this.Impostos(pef);
            encerraroperacaorequest.QuantidadeSaques = pef.QtdTransacaoTarifaSaque;
            encerraroperacaorequest.QuantidadeTransferencias = pef.QtdTransacaoTarifaTransferencia;

            return encerraroperacaorequest;
        }

        /// <summary>
        /// Wraps the closing reply the same way as the cancellation reply. It also copies the
        /// closing protocol, and puts the operation code sent back by eFrete into NumeroCIOT, so
        /// the stored CIOT follows the service's reply.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoEncerrarOperacaoTransporte(EncerrarOperacaoTransporteRequest envio, EncerrarOperacaoTransporteResponse retorno)
        {
            RetornoWSAdministradora rWSA = new RetornoWSAdministradora(Adiministradora.EFrete);

            MensagemRetorno mRetorno = new MensagemRetorno();
            mRetorno.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
                mRetorno.Tipo = TipoMensagemRetorno.SCE;
            else
                mRetorno.Tipo = TipoMensagemRetorno.Erro;
            rWSA.Mensagens.Add(mRetorno);

            rWSA.NumeroProtocoloEncerramento = retorno.Protocolo;
            rWSA.NumeroCIOT = retorno.CodigoIdentificacaoOperacao;

            String[] titulo = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            rWSA.ArquivoEnvio = Serializacao.Serialize(envio, titulo);
            rWSA.ArquivoRetorno = Serializacao.Serialize(retorno, titulo);
            rWSA.TagRetorno = null;

            return rWSA;
        }


        #region Métodos privados e aux
        /// <summary>
        /// Collects, across all documents of the PEF, the invoices whose composition keys point at
        /// the given manifest. A match needs composition type 23 and equal group, company, branch,
        /// unit, number differentiator, series and sequence. Returns null, not an empty list, when
        /// nothing matches.
        /// </summary>
        private List<NotaFiscal2> NotasFiscais2(Types.DUV manif, Types.PEF.PEF pef)
        {
            List<NotaFiscal2> notafiscaislist = null;
            foreach (Types.PEF.Documento doc in pef.Documentos)
                foreach (Types.PEF.NotaFiscal nf in doc.NotasFiscais)
                    if (nf.TipoDocumentoComposicao == 23 && nf.GrupoComposicao == manif.Grupo && nf.EmpresaComposicao == manif.Empresa && nf.FilialComposicao == manif.Filial &&
                        nf.UnidadeComposicao == manif.Unidade && nf.DiferenciadorNumeroComposicao == manif.DiferenciadorNumero && nf.SerieComposicao == manif.Serie && nf.NumeroComposicao == manif.NumeroSequencia)
                    {
                        NotaFiscal2 notafiscal = new NotaFiscal2();
                        notafiscal.Numero = ((Int32)nf.NumeroNotaFiscal).ToString();
                        notafiscal.Serie = nf.SerieNotaFiscal;
                        notafiscal.Data = nf.DtEmissaoNotaFiscal;
                        notafiscal.ValorTotal = nf.ValorTotal;
                        notafiscal.ValorDaMercadoriaPorUnidade = nf.ValorMercadoriaPorUnidade;
                        notafiscal.QuantidadeDaMercadoriaNoEmbarque = nf.QuantidadeMercadoriaEmbarque;
                        // The nature code is sent only when present. Convert.ToInt32 throws
                        // FormatException on non-numeric text, which stops the whole list.
                        if (!String.IsNullOrEmpty(nf.CodigoOmaNaturezaMercadoria))
                            notafiscal.CodigoNCMNaturezaCarga = Convert.ToInt32(nf.CodigoOmaNaturezaMercadoria);
                        // Tonelada and Kilograma map to their eFrete units; any other unit is sent
                        // as Indefinido rather than rejected.
                        switch (nf.UnidadeMedidaMercadoria)
                        {
                            case (Int32)UnidadeMedidaPesoMercadoria.Tonelada:
                                notafiscal.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria1.Tonelada;
                                break;
                            case (Int32)UnidadeMedidaPesoMercadoria.Kilograma:
                                notafiscal.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria1.Kg;
                                break;
                            default:
                                notafiscal.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria1.Indefinido;
                                break;
                        }
                        // Unlike the unit, an unknown calculation type gets no default: it throws
                        // NotImplementedException and aborts the list being built.
                        switch (nf.TipoCalculo)
                        {
                            case (Int32)TipoCalculoPEF.SemQuebra:
                                notafiscal.TipoDeCalculo = ViagemTipoDeCalculo1.SemQuebra;
                                break;
                            case (Int32)TipoCalculoPEF.QuebraSomenteUltrapassado:
                                notafiscal.TipoDeCalculo = ViagemTipoDeCalculo1.QuebraSomenteUltrapassado;
                                break;
                            case (Int32)TipoCalculoPEF.QuebraIntegral:
                                notafiscal.TipoDeCalculo = ViagemTipoDeCalculo1.QuebraIntegral;
                                break;
                            default:
                                throw new NotImplementedException(string.Format("Tipo de Calculo {0} não está implementado. ", nf.TipoCalculo));
                        }
                        // The tolerance helper returns type Nenhum with value 0 for every invoice.
                        notafiscal.ToleranciaDePerdaDeMercadoria = this.toleranciadeperdademercadoriaNotaFiscal1(nf);

                        // The list is created on the first match, which is why no match leaves the
                        // result null.
                        if (notafiscaislist == null)
                            notafiscaislist = new List<NotaFiscal2>();

                        notafiscaislist.Add(notafiscal);
                    }
            return notafiscaislist;
        }

        /// <summary>
        /// Builds one NotaFiscal2 per PEF document, taking number, series, issue date, goods value
        /// and weight from the document itself. No filtering is applied, so the result is null only
        /// when the PEF has no documents.
        /// </summary>
        private List<NotaFiscal2> DocumentosCarga2(Types.DUV manif, Types.PEF.PEF pef)
        {
            List<NotaFiscal2> notafiscaislist = null;
            foreach (Types.PEF.Documento doc in pef.Documentos)
            {
                NotaFiscal2 notafiscal = new NotaFiscal2();
                notafiscal.Numero = doc.NumeroSequenciaDocumento.ToString();
                notafiscal.Serie = doc.SerieSigla;
                notafiscal.Data = doc.DtEmissaoDocumento;
                notafiscal.ValorTotal = doc.ValorMercadoria;
                notafiscal.ValorDaMercadoriaPorUnidade = doc.ValorMercadoriaPorUnidade;
                // Weight below 1 is raised to 1: a weight of 0.4 or 0 is sent as 1, while 12.5
                // stays 12.5.
                notafiscal.QuantidadeDaMercadoriaNoEmbarque = doc.Peso < 1 ? 1 : doc.Peso;
                // Same conversion rule as for invoices: non-numeric text throws FormatException.
                if (!String.IsNullOrEmpty(doc.NaturezaMercadoria))
                    notafiscal.CodigoNCMNaturezaCarga = Convert.ToInt32(doc.NaturezaMercadoria);
                switch (doc.UnidadeMedidaMercadoria)
                {
                    case (Int32)UnidadeMedidaPesoMercadoria.Tonelada:
                        notafiscal.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria1.Tonelada;
                        break;
                    case (Int32)UnidadeMedidaPesoMercadoria.Kilograma:
                        notafiscal.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria1.Kg;
                        break;
                    default:
                        notafiscal.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria1.Indefinido;
                        break;
                }
                // Unknown calculation types throw here too, so one such document fails the whole
                // list.
                switch (doc.TipoCalculo)
                {
                    case (Int32)TipoCalculoPEF.SemQuebra:
                        notafiscal.TipoDeCalculo = ViagemTipoDeCalculo1.SemQuebra;
                        break;
                    case (Int32)TipoCalculoPEF.QuebraSomenteUltrapassado:
                        notafiscal.TipoDeCalculo = ViagemTipoDeCalculo1.QuebraSomenteUltrapassado;
                        break;
                    case (Int32)TipoCalculoPEF.QuebraIntegral:
                        notafiscal.TipoDeCalculo = ViagemTipoDeCalculo1.QuebraIntegral;
                        break;
                    default:
                        throw new NotImplementedException(string.Format("Tipo de Calculo {0} não está implementado. ", doc.TipoCalculo));
                }
                notafiscal.ToleranciaDePerdaDeMercadoria = this.toleranciadeperdademercadoriaDocumento1(doc);

                if (notafiscaislist == null)
                    notafiscaislist = new List<NotaFiscal2>();

                notafiscaislist.Add(notafiscal);
            }
            return notafiscaislist;
        }

        /// <summary>
        /// Returns a new tolerance of type Nenhum with value 0, whatever the invoice, so no loss
        /// tolerance is sent for invoices.
        /// </summary>
        private ToleranciaDePerdaDeMercadoria1 toleranciadeperdademercadoriaNotaFiscal1(Types.PEF.NotaFiscal notafiscal)
        {
            ToleranciaDePerdaDeMercadoria1 toleranca = new ToleranciaDePerdaDeMercadoria1();
            toleranca.Tipo = TipoToleranciaDePerdaDeMercadoria1.Nenhum;
            toleranca.Valor = 0;
            return toleranca;
        }

        /// <summary>
        /// Document counterpart of the invoice tolerance: also type Nenhum with value 0 for every
        /// document.
        /// </summary>
        private ToleranciaDePerdaDeMercadoria1 toleranciadeperdademercadoriaDocumento1(Types.PEF.Documento notafiscal)
        {
            ToleranciaDePerdaDeMercadoria1 toleranca = new ToleranciaDePerdaDeMercadoria1();
            toleranca.Tipo = TipoToleranciaDePerdaDeMercadoria1.Nenhum;
            toleranca.Valor = 0;
            return toleranca;
        }

        /// <summary>
        /// Wraps an add-trip reply the same way as the cancellation and closing replies, but
        /// carries no protocol or CIOT number. It holds only the Sucesso-based message and the two
        /// serialized XML documents with their certificate and URL headers.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAdicionarViagem(AdicionarViagemRequest envio, AdicionarViagemResponse retorno)
        {
            RetornoWSAdministradora rWSA = new RetornoWSAdministradora(Adiministradora.EFrete);

            MensagemRetorno mRetorno = new MensagemRetorno();
            mRetorno.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
                mRetorno.Tipo = TipoMensagemRetorno.SCE;
            else
                mRetorno.Tipo = TipoMensagemRetorno.Erro;
            rWSA.Mensagens.Add(mRetorno);

            String[] titulo = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            rWSA.ArquivoEnvio = Serializacao.Serialize(envio, titulo);
            rWSA.ArquivoRetorno = Serializacao.Serialize(retorno, titulo);
            rWSA.TagRetorno = null;

            return rWSA;
        }
        #endregion
    }
}
