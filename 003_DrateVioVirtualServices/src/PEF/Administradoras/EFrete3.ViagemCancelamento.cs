/*
 * Builds the e-Frete trip, value and invoice payloads from a PEF, and cancels a transport
 * operation through the e-Frete SOAP service. Viagens2 makes one trip per manifest and calls
 * ViagemValores2 for its values, then NotasFiscais2 or DocumentosCarga2 for its invoices,
 * depending on EnviarComposicaoAdministradora. CancelarOperacaoTransporte runs Login, builds the
 * request, calls PefService, turns the response into a RetornoWSAdministradora, saves the XML,
 * persists the result through BLL and maps it to a RetornoWSDrateVio. Shared instance state
 * (grupo, empresa, pelvivioConnection, Configuracao, efreteHash, efretetoken) comes from the
 * constructor and Login.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Serialization;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.Services.WS.PEF.efrete3;
using System.Net;
using System.Data;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Structs;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class EFrete3 : BaseObject
    {
        /// <summary>
        /// Returns one Viagem2 per manifest, in ascending NumeroSequencia. Enumerable.Min throws
        /// InvalidOperationException when pef.Manifestos is empty, so at least one manifest is
        /// required.
        /// </summary>
        private List<Viagem2> Viagens2(Types.PEF.PEF pef)
        {
            List<Viagem2> viagens = new List<Viagem2>();

            // The lowest sequence marks the only manifest that receives monetary totals in
            // ViagemValores2. For manifests 7, 3 and 5, the value is 3, the loop visits 3, 5, 7
            // and only trip 3 carries values.
            int numerodemanifestovalores = pef.Manifestos.Min(x => x.NumeroSequencia);

            foreach (DUV manif in pef.Manifestos.OrderBy(x => x.NumeroSequencia))
            {
                Viagem2 viagem = new Viagem2();

                // In composition mode 2, only the first manifest tries the composition document
                // from MontarDocumentoViagem, and falls back to the manifest key if that comes
                // back null or empty. Min is evaluated again here and gives the same value as
                // numerodemanifestovalores.
                if (manif.NumeroSequencia == pef.Manifestos.Min(x => x.NumeroSequencia) && pef.EnviarComposicaoAdministradora == 2)
                {
                    //monta a composição
                    viagem.DocumentoViagem = this.MontarDocumentoViagem(pef);

                    //se não foi possivel montar a composição envia o manifesto
                    if (String.IsNullOrEmpty(viagem.DocumentoViagem))
                    {
                        // DUV manifests use a seven-field hyphenated key; any other type uses five
                        // fields with the literal prefix "201". For example, Grupo 1, Empresa 2,
                        // DiferenciadorNumero 0 and NumeroSequencia 45 give "201-1-2-0-45".
                        if (manif.TipoDocumento == TipoDocumento.DUV)
                            viagem.DocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", manif.Grupo, manif.Empresa, manif.Filial, manif.Unidade, manif.DiferenciadorNumero, manif.Serie, manif.NumeroSequencia);
                        else
                            viagem.DocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}", "201", manif.Grupo, manif.Empresa, manif.DiferenciadorNumero, manif.NumeroSequencia);
                    }
                }
                else
                {
                    // Same key formats as the fallback above, used for every manifest except the
                    // first one in composition mode 2.
                    if (manif.TipoDocumento == TipoDocumento.DUV)
                        viagem.DocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", manif.Grupo, manif.Empresa, manif.Filial, manif.Unidade, manif.DiferenciadorNumero, manif.Serie, manif.NumeroSequencia);

                    else
                        viagem.DocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}", "201", manif.Grupo, manif.Empresa, manif.DiferenciadorNumero, manif.NumeroSequencia);
                }

                // The IBGE city codes are nullable, and they are cast only when present; otherwise
                // the municipality fields keep their default value.
                if (pef.EnderecoOrigem.CodigoIbgeCidade != null)
                    viagem.CodigoMunicipioOrigem = (int)pef.EnderecoOrigem.CodigoIbgeCidade;

                if (pef.EnderecoDestino.CodigoIbgeCidade != null)
                    viagem.CodigoMunicipioDestino = (int)pef.EnderecoDestino.CodigoIbgeCidade;

                // CEPs come from the sender and recipient, not from the origin and destination
                // addresses, and are left-padded to eight digits. For example, 1310100 becomes
                // "01310100"; a null CEP stays null.
                viagem.CepOrigem = pef.Remetente.Cep != null ? pef.Remetente.Cep.ToString().PadLeft(8, '0') : null;
                viagem.CepDestino = pef.Destinatario.Cep != null ? pef.Destinatario.Cep.ToString().PadLeft(8, '0') : null;

                viagem.Valores = ViagemValores2(numerodemanifestovalores, manif, pef);

                // Only the value 1 selects bank transfer; every other value selects eFRETE
                // payment.
                if (pef.EfreteEmissaoGratuita == 1)
                {
                    viagem.TipoPagamento = TipoPagamento.TransferenciaBancaria;
                }
                else
                {
                    viagem.TipoPagamento = TipoPagamento.eFRETE;
                }

                List<NotaFiscal2> notafiscais = null;
                
                // Mode 1 sends every cargo document of the PEF with each trip. Any other mode
                // sends only the invoices whose composition key matches this manifest. A null
                // result leaves NotasFiscais unset.
                if (pef.EnviarComposicaoAdministradora == 1)
                {
                    notafiscais = this.DocumentosCarga2(manif, pef);
                }
                else
                {
                    notafiscais = this.NotasFiscais2(manif, pef);
                }

                if (notafiscais != null)
                {
                    viagem.NotasFiscais = notafiscais.ToArray();
                }

                viagens.Add(viagem);
            }

            return viagens;
        }

        /// <summary>
        /// Fills the trip values. Only the manifest whose sequence equals pNumeroManifestoValores
        /// gets real totals, so the PEF amounts appear once across all trips.
        /// </summary>
        private ViagemValores ViagemValores2(int pNumeroManifestoValores, DUV manif, Types.PEF.PEF pef)
        {
            ViagemValores _viagem = new ViagemValores();

            if (pNumeroManifestoValores == manif.NumeroSequencia)
            {
                // The operation total adds freight and the withheld taxes, then adds items of Tipo
                // 1 and subtracts items of Tipo 2. For example, 1000 + 50 + 20 + 10 = 1080, plus
                // 30 of additions and minus 80 of discounts, gives 1030.
                _viagem.TotalOperacao = pef.ValorTotalFrete + pef.ValorTotalINSS + pef.ValorTotalIRRF + pef.ValorTotalSestSenat;

                decimal decTotalOperacaoAdicionais = pef.FreteItem.Where(i => i.Tipo == 1).Sum(i => i.Valor);
                decimal decTotalOperacaoDescontos = pef.FreteItem.Where(i => i.Tipo == 2).Sum(i => i.Valor);

                _viagem.TotalOperacao = _viagem.TotalOperacao + decTotalOperacaoAdicionais - decTotalOperacaoDescontos;

                // TotalViagem is the sum of the advance and settlement installments and is
                // computed independently of TotalOperacao. For example, an advance of 400 and a
                // settlement of 600 give 1000.
                _viagem.TotalDeAdiantamento = pef.Parcelas.Where(x => x.TipoCalculo == TipoCalculo.ViagemValorAdiantamento).Sum(x => x.Valor);
                _viagem.TotalDeQuitacao = pef.Parcelas.Where(x => x.TipoCalculo == TipoCalculo.ViagemValorQuitacao).Sum(x => x.Valor);

                _viagem.TotalViagem = _viagem.TotalDeAdiantamento + _viagem.TotalDeQuitacao;

                // A zero or negative toll value is sent as 0.
                if (pef.ValorTotalPedagio > 0)
                {
                    _viagem.Pedagio = pef.ValorTotalPedagio;
                }
                else
                {
                    _viagem.Pedagio = 0;
                }

                // Fuel, insurance and the other credits and debits are always sent as zero, with
                // null justifications.
                _viagem.Combustivel = 0;
                _viagem.OutrosCreditos = 0;
                _viagem.JustificativaOutrosCreditos = null;

                _viagem.Seguro = 0;
                _viagem.OutrosDebitos = 0;
                _viagem.JustificativaOutrosDebitos = null;
            }
            else
            {
                // Every later manifest gets all-zero values and null justifications.
                _viagem.TotalOperacao = 0;
                _viagem.TotalDeAdiantamento = 0;
                _viagem.TotalDeQuitacao = 0;
                _viagem.TotalViagem = 0;
                _viagem.Pedagio = 0;
                _viagem.Combustivel = 0;
                _viagem.OutrosCreditos = 0;
                _viagem.JustificativaOutrosCreditos = null;

                _viagem.Seguro = 0;
                _viagem.OutrosDebitos = 0;
                _viagem.JustificativaOutrosDebitos = null;
            }

            return _viagem;
        }

        /// <summary>
        /// Scans the invoices of every document in the PEF and keeps those whose composition key
        /// points at this manifest. Returns null, not an empty list, when nothing matches.
        /// </summary>
        private List<NotaFiscal2> NotasFiscais2(DUV manif, Types.PEF.PEF pef)
        {
            //se o envio nao for por documentos e sim por composicao, enviar as notas fiscais vinculadas ao documento da composiçao
            List<NotaFiscal2> notasfiscais = null;

            foreach (Documento doc in pef.Documentos)
            {
                foreach (Types.PEF.NotaFiscal notafiscal in doc.NotasFiscais)
                {
                    // Because && binds tighter than ||, these are two alternatives. A DUV manifest
                    // matches composition type 23 on all seven key fields. Any other manifest
                    // matches type 201 on group, company, differentiator and number only, the same
                    // fields used in its key string.
                    if (manif.TipoDocumento == TipoDocumento.DUV &&
                        notafiscal.TipoDocumentoComposicao == 23 &&
                        notafiscal.GrupoComposicao == manif.Grupo &&
                        notafiscal.EmpresaComposicao == manif.Empresa &&
                        notafiscal.FilialComposicao == manif.Filial &&
                        notafiscal.UnidadeComposicao == manif.Unidade &&
                        notafiscal.DiferenciadorNumeroComposicao == manif.DiferenciadorNumero &&
                        notafiscal.SerieComposicao == manif.Serie && notafiscal.NumeroComposicao == manif.NumeroSequencia
                        || manif.TipoDocumento != TipoDocumento.DUV &&
                        notafiscal.TipoDocumentoComposicao == 201 &&
                        notafiscal.GrupoComposicao == manif.Grupo &&
                        notafiscal.EmpresaComposicao == manif.Empresa &&
                        notafiscal.DiferenciadorNumeroComposicao == manif.DiferenciadorNumero &&
                        notafiscal.NumeroComposicao == manif.NumeroSequencia)
                    {
                        NotaFiscal2 nf = new NotaFiscal2();

                        nf.Numero = notafiscal.NumeroNotaFiscal.ToString();

                        nf.Serie = notafiscal.SerieNotaFiscal;

                        nf.Data = notafiscal.DtEmissaoNotaFiscal;

                        nf.ValorTotal = notafiscal.ValorTotal;

                        nf.ValorDaMercadoriaPorUnidade = notafiscal.ValorMercadoriaPorUnidade;

                        nf.QuantidadeDaMercadoriaNoEmbarque = notafiscal.QuantidadeMercadoriaEmbarque;

                        if (!String.IsNullOrEmpty(notafiscal.CodigoOmaNaturezaMercadoria))
                        {
                            // Convert.ToInt32 throws a FormatException on a non-numeric code; null
                            // or empty codes leave the field unset.
                            nf.CodigoNCMNaturezaCarga = Convert.ToInt32(notafiscal.CodigoOmaNaturezaMercadoria);
                        }

                        // 1 maps to tonne and 2 to kilogram; any other code is sent as undefined.
                        switch (notafiscal.UnidadeMedidaMercadoria)
                        {
                            case 1:
                                nf.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria1.Tonelada;
                                break;

                            case 2:
                                nf.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria1.Kg;
                                break;

                            default:
                                nf.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria1.Indefinido;
                                break;
                        }

                        // A calculation type outside 1 to 3 throws NotImplementedException, which
                        // aborts the whole Viagens2 build.
                        switch (notafiscal.TipoCalculo)
                        {
                            case 1: nf.TipoDeCalculo = ViagemTipoDeCalculo1.SemQuebra;
                                break;
                            case 2: nf.TipoDeCalculo = ViagemTipoDeCalculo1.QuebraSomenteUltrapassado;
                                break;
                            case 3: nf.TipoDeCalculo = ViagemTipoDeCalculo1.QuebraIntegral;
                                break;
                            default:
                                throw new NotImplementedException(string.Format("Tipo de Calculo {0} não está implementado. ", notafiscal.TipoCalculo));
                        }

                        // The tolerance helper always returns type Nenhum with value 0.
                        nf.ToleranciaDePerdaDeMercadoria = this.toleranciadeperdademercadoriaNotaFiscal1(notafiscal);

                        // The list is created only on the first match, which is why a manifest
                        // without matching invoices gets null.
                        if (notasfiscais == null)
                        {
                            notasfiscais = new List<NotaFiscal2>();
                        }

                        notasfiscais.Add(nf);
                    }
                }
            }
            return notasfiscais;
        }

        /// <summary>
        /// Emits one entry per document in pef.Documentos; the body never filters by manif, so each
        /// manifest receives the same list. Returns null when there are no documents.
        /// </summary>
        private List<NotaFiscal2> DocumentosCarga2(DUV manif, Types.PEF.PEF pef)
        {
            //se o envio do PEF for por composição de carga, enviar os documentos da carga
            List<NotaFiscal2> notasfiscais = null;

            foreach (Documento docom in pef.Documentos)
            {
                NotaFiscal2 nf = new NotaFiscal2();

                nf.Numero = docom.NumeroSequenciaDocumento.ToString();

                nf.Serie = docom.SerieSigla;

                nf.Data = docom.DtEmissaoDocumento;

                nf.ValorTotal = docom.ValorMercadoria;

                nf.ValorDaMercadoriaPorUnidade = docom.ValorMercadoriaPorUnidade;

                // A weight below 1 is raised to 1. For example, 0.4 is sent as 1, while 2.5 is
                // kept.
                nf.QuantidadeDaMercadoriaNoEmbarque = docom.Peso < 1 ? 1 : docom.Peso;

                if (!String.IsNullOrEmpty(docom.NaturezaMercadoria))
                {
                    nf.CodigoNCMNaturezaCarga = Convert.ToInt32(docom.NaturezaMercadoria);
                }

                switch (docom.UnidadeMedidaMercadoria)
                {
                    case 1:
                        nf.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria1.Tonelada;
                        break;

                    case 2:
                        nf.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria1.Kg;
                        break;

                    default:
                        nf.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria1.Indefinido;
                        break;
                }

                // Same mapping as for invoices: values outside 1 to 3 throw
                // NotImplementedException.
                switch (docom.TipoCalculo)
                {
                    case 1: nf.TipoDeCalculo = ViagemTipoDeCalculo1.SemQuebra;
                        break;
                    case 2: nf.TipoDeCalculo = ViagemTipoDeCalculo1.QuebraSomenteUltrapassado;
                        break;
                    case 3: nf.TipoDeCalculo = ViagemTipoDeCalculo1.QuebraIntegral;
                        break;
                    default:
                        throw new NotImplementedException(string.Format("Tipo de Calculo {0} não está implementado. ", docom.TipoCalculo));
                }

                // Always type Nenhum with value 0.
                nf.ToleranciaDePerdaDeMercadoria = this.toleranciadeperdademercadoriaDocumento1(docom);


                if (notasfiscais == null)
                {
                    notasfiscais = new List<NotaFiscal2>();
                }

                notasfiscais.Add(nf);

            }
            return notasfiscais;
        }

        /// <summary>
        /// Returns a fixed tolerance of type Nenhum with value 0, whatever invoice is passed.
        /// </summary>
        private ToleranciaDePerdaDeMercadoria1 toleranciadeperdademercadoriaNotaFiscal1(Types.PEF.NotaFiscal notafiscal)
        {
            return new ToleranciaDePerdaDeMercadoria1()
            {
                Tipo = TipoToleranciaDePerdaDeMercadoria1.Nenhum,
                Valor = 0
            };
        }

        /// <summary>
        /// Returns a fixed tolerance of type Nenhum with value 0, whatever document is passed.
        /// </summary>
        private ToleranciaDePerdaDeMercadoria1 toleranciadeperdademercadoriaDocumento1(Documento documento)
        {
            return new ToleranciaDePerdaDeMercadoria1()
            {
                Tipo = TipoToleranciaDePerdaDeMercadoria1.Nenhum,
                Valor = 0
            };
        }

        /// <summary>
        /// Builds a single-message result from an add-trip response. Only Sucesso == true yields an
        /// information message; false or any other value yields an error.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAdicionarViagem(AdicionarViagemRequest envio, AdicionarViagemResponse retorno)
        {
            // criar um retorno do tipo RetornoWSAdministradora;
            RetornoWSAdministradora _retorno = new RetornoWSAdministradora(Adiministradora.EFrete);

            //popula Mensagens
            MensagemRetorno mensagem = new MensagemRetorno();
            // The null-conditional operator leaves the code and description null when the response
            // carries no exception.
            mensagem.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagem.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso == true)
                mensagem.Tipo = TipoMensagemRetorno.Informacao;
            else
                mensagem.Tipo = TipoMensagemRetorno.Erro;
            _retorno.Mensagens.Add(mensagem);

            //popula ArquivoEnvio e ArquivoRetorno
            // serializa os objetos de envio e retorno
            string[] subStrings = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            // The certificate serial and the current Configuracao.UrlWebService are passed to
            // Serializacao.Serialize along with both objects, so the URL must be set before this
            // runs.
            _retorno.ArquivoEnvio = Serializacao.Serialize(envio, subStrings);
            _retorno.ArquivoRetorno = Serializacao.Serialize(retorno, subStrings);

            //popula TagRetorno
            _retorno.TagRetorno = null;

            return _retorno;
        }

        /// <summary>
        /// Stores the connection, the tenant keys, the integration configuration and the hash that
        /// later requests send as Integrador.
        /// </summary>
        public EFrete3(PelvivioConnection pConexao, int pGrupo, int pEmpresa, ConfiguracaoIntegracaoAdministradora pConfiguracao, string pEfreteHash)
        {
            this.grupo = pGrupo;
            this.empresa = pEmpresa;

            this.pelvivioConnection = pConexao;

            this.Configuracao = pConfiguracao;
            this.efreteHash = pEfreteHash;
        }

        /// <summary>
        /// Returns a result pre-filled with the PEF keys. Any exception inside the try, including
        /// login, request building, the SOAP call, casting and persistence, is caught rather than
        /// rethrown and reported as ERRO with state Gerado.
        /// </summary>
        public RetornoWSDrateVio CancelarOperacaoTransporte(Types.PEF.PEF pPef, string pMotivoCancelamento)
        {
            RetornoWSDrateVio _retornoWSDrateVio = new RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };

            // fara o try para tratar excessões
            try
            {
                // Login runs first; the certificate choice and GerarXmlCancelarOperacaoTransporte
                // below read efretetoken after it.
                Login(pPef.SequenciaPEF, (int)pPef.Administradora);

                CancelarOperacaoTransporteRequest _request = GerarXmlCancelarOperacaoTransporte(pPef, pMotivoCancelamento);

                // The proxy is disposed at the end of the block. A client certificate is attached
                // only when no token is present.
                using (PefService _proxy = new PefService())
                {
                    // adiciona o certificado no Proxy
                    if (String.IsNullOrEmpty(this.efretetoken))
                        _proxy.ClientCertificates.Add(CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital));


                    // informações do proxy
                    _proxy.Proxy = Network.CreateWebProxy(this.proxy);

                    // URL do arquivo do Web Service
                    _proxy.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.Cancelar);

                    // The resolved URL is written back to Configuracao so the serialized request
                    // and response record the endpoint used. The timeout below is 300000 ms, which
                    // is five minutes, and the TLS 1.2 setting on ServicePointManager applies to
                    // the whole process.
                    Configuracao.UrlWebService = _proxy.Url;

                    // Tempo Limite de requisição
                    _proxy.Timeout = 300000;

                    // Protocolo especifico para o E-Frete
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    // faz o envio, trata o retorno, cria o Arquivo de Envio e Retorno
                    CancelarOperacaoTransporteResponse _response = _proxy.CancelarOperacaoTransporte(_request);

                    // Runs only after the call returns; a transport failure or SOAP fault goes
                    // straight to the catch.
                    RetornoWSAdministradora _retornowsadm = ProcessarRetornoCancelarOperacaoTransporte(_request, _response);

                    // ArquivoEnvio and ArquivoRetorno are cast to XmlDocument; a different runtime
                    // type would throw an InvalidCastException and end in the catch.
                    SaveXml("CancelarOperacaoTransporte", pPef.SequenciaPEF.ToString(), (XmlDocument)_retornowsadm.ArquivoEnvio, (XmlDocument)_retornowsadm.ArquivoRetorno);

                    // Persists the outcome using the grupo and empresa given to the constructor,
                    // not pPef.Grupo and pPef.Empresa, together with the cancellation reason.
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(this.grupo, this.empresa, pPef.SequenciaPEF, pMotivoCancelamento), TipoProcessamento.CancelarOperacaoTransporte, _retornowsadm, true);

                    // Descriptions are appended with no separator. For example, messages "A" and
                    // "B" add "AB" to MensagemCompleta.
                    _retornowsadm.Mensagens.ForEach(x => _retornoWSDrateVio.MensagemCompleta += x.Descricao);

                    // The sent state is reached only when every step above completed without an
                    // exception.
                    _retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Enviado;

                    _retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.SituacaoPEF.CancelamentoEnviado;
                }
            }
            catch (Exception e)
            {
                    // On failure, the state is reset to Gerado so the PEF stays as generated. The
                    // message goes to the console, and both the message and the stack trace go to
                    // the connection log.
                    _retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ERRO;

                    _retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.SituacaoPEF.Gerado;

                    _retornoWSDrateVio.MensagemCompleta = e.Message;
                    System.Console.WriteLine("Situacao Dratevio:");
                    System.Console.WriteLine(_retornoWSDrateVio.MensagemCompleta);

                    pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);

                    pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }

            return _retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the cancel request from the PEF's CIOT number, the integration hash and the
        /// reason, always with Versao 1. The token is set only when Login left a non-empty one.
        /// </summary>
        private CancelarOperacaoTransporteRequest GerarXmlCancelarOperacaoTransporte(Types.PEF.PEF pef, string pMotivoCancelamento)
        {
            CancelarOperacaoTransporteRequest _request = new CancelarOperacaoTransporteRequest();

            if (!String.IsNullOrEmpty(this.efretetoken))
            {
                _request.Token = this.efretetoken;
            }

            _request.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;

            _request.Integrador = this.efreteHash;

            _request.Motivo = pMotivoCancelamento;

            _request.Versao = 1;

            return _request;
        }
    }
}
