/*
 * Sends a freight contract (PEF) to the administrator's Rodocred web service so that a trip is
 * created or changed and a CIOT is obtained. ManterViagem loads the contract and authenticates.
 * For a new trip it then registers owners, vehicles and driver, logging their failures without
 * stopping. It builds either a trip request or an aggregate-contract request, calls the service
 * over TLS 1.2, saves the sent and received XML and records the outcome. GerarXmlManterViagem
 * assembles the trip request from the builder methods below, each mapping one part of the PEF onto
 * a generated request type. Requests are built only after AutenticarCliente returns a non-rejected
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;
using System.Web;

using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1;
using DrateVio.Virtual.Util.Helpers;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    using PEF = DrateVio.Virtual.Types.PEF.PEF;

    public partial class SemPararEmpresasVersao1 : BaseObject
    {
        /// <summary>
        /// Builds the caller-facing result for one PEF sequence. Exceptions raised inside the try,
        /// including the one thrown on purpose when the administrator reports an error, become a
        /// Rejeitado result with CodigoSituacaoDrateVio 1 and the exception message. A completed
        /// call ends with code 2, Aprovado and the administrator's CIOT number.
        /// </summary>
        public RetornoWSDrateVio ManterViagem(long pSequenciaPEF)
        {

            // Loading runs before the try, so an exception here reaches the caller instead of
            // becoming a Rejeitado result.
            PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(this.pelvivioConnection,
                this.grupo, this.empresa, pSequenciaPEF, (int)TipoCadastroPEF.CadastroViagem);

            // Starts as a success object carrying the PEF keys; the branches below overwrite its
            // situation and messages.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pef.Grupo,
                EmpresaPEF = pef.Empresa,
                SequenciaPEF = pef.SequenciaPEF,
            };


            // A non-empty administrator trip id is treated as an existing trip. It switches the
            // whole flow to an ALT operation and skips the registration blocks.
            Boolean bIsAlteracaoViagem = false;
            if (!String.IsNullOrEmpty(pef.IDViagemAdministradora))
            {
                bIsAlteracaoViagem = true;
            }

            try
            {
                // Integrated payment combined with an aggregate vehicle is refused before any
                // authentication or network call.
                if (pef.Integracao == (int)TipoIntegracao.Integrado && pef.Agregado)
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;
                    retorno.MensagemCompleta = "Processo Abortado! Emissão de CIOT sem pagamento integrado não está disponível para veículo agregado.";
                    return retorno;
                }

                #region Autenticar Cliente

                // A rejected authentication is returned as is, so the caller gets that object
                // rather than the one built above.
                RetornoWSDrateVio retDrateVioAutenticar = AutenticarCliente(pSequenciaPEF, (int)pef.Administradora);

                if (retDrateVioAutenticar.SituacaoEnvio == SituacaoEnvio.Rejeitado)
                {
                    return retDrateVioAutenticar;
                }

                #endregion

                // Registration of owners, vehicles and driver happens only when creating a trip,
                // never on alteration.
                if (!bIsAlteracaoViagem)
                {
                    #region Gravar Transportador

                    //Tentaremos sempre gravar o Transportador e, em caso de erro, o Motorista irá gerar o erro.

                    try
                    {
                        // Each owner code (vehicle plus up to three trailers) is sent only when
                        // non-empty. A rejection is logged and the next owner is still tried. All
                        // four share one try, so an exception on the vehicle owner skips the three
                        // trailer owners, but the trip itself still proceeds.
                        if (!String.IsNullOrEmpty(pef.ProprietarioVeiculo.Codigo))
                        {
                            RetornoWSDrateVio retTransportador = ManterTransportador(pef.SequenciaPEF, pef.ProprietarioVeiculo.Codigo, pef);
                            if (retTransportador.SituacaoEnvio == SituacaoEnvio.Rejeitado)
                            {
                                pelvivioConnection.WriteLineLog(
                                    String.Format("ManterTransportador: {0}, Retorno: {1}", pef.ProprietarioVeiculo.Codigo, retTransportador.MensagemCompleta),
                                    TipoMensagemLog.Erro
                                    );
                            }
                        }

                        if (!String.IsNullOrEmpty(pef.ProprietarioCarreta1.Codigo))
                        {
                            RetornoWSDrateVio retTransportador = ManterTransportador(pef.SequenciaPEF, pef.ProprietarioCarreta1.Codigo, pef);
                            if (retTransportador.SituacaoEnvio == SituacaoEnvio.Rejeitado)
                            {
                                pelvivioConnection.WriteLineLog(
                                    String.Format("ManterTransportador: {0}, Retorno: {1}", pef.ProprietarioCarreta1.Codigo, retTransportador.MensagemCompleta),
                                    TipoMensagemLog.Erro
                                    );
                            }
                        }

                        if (!String.IsNullOrEmpty(pef.ProprietarioCarreta2.Codigo))
                        {
                            RetornoWSDrateVio retTransportador = ManterTransportador(pef.SequenciaPEF, pef.ProprietarioCarreta2.Codigo, pef);
                            if (retTransportador.SituacaoEnvio == SituacaoEnvio.Rejeitado)
                            {
                                pelvivioConnection.WriteLineLog(
                                    String.Format("ManterTransportador: {0}, Retorno: {1}", pef.ProprietarioCarreta2.Codigo, retTransportador.MensagemCompleta),
                                    TipoMensagemLog.Erro
                                    );
                            }
                        }

                        if (!String.IsNullOrEmpty(pef.ProprietarioCarreta3.Codigo))
                        {
                            RetornoWSDrateVio retTransportador = ManterTransportador(pef.SequenciaPEF, pef.ProprietarioCarreta3.Codigo, pef);
                            if (retTransportador.SituacaoEnvio == SituacaoEnvio.Rejeitado)
                            {
                                pelvivioConnection.WriteLineLog(
                                    String.Format("ManterTransportador: {0}, Retorno: {1}", pef.ProprietarioCarreta3.Codigo, retTransportador.MensagemCompleta),
                                    TipoMensagemLog.Erro
                                    );
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                        this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                    }

                    #endregion

                    #region Gravar Veículos

                    //Tentaremos sempre gravar o Veiculo e, em caso de erro, o Motorista irá gerar o erro.

                    try
                    {
                        // Same pattern for plates: empty plates are skipped, rejections are only
                        // logged, and an exception on one plate skips the remaining plates in this
                        // block.
                        if (!String.IsNullOrEmpty(pef.PlacaVeiculo))
                        {
                            RetornoWSDrateVio retVeiculo = ManterVeiculo(pef.SequenciaPEF, pef.PlacaVeiculo, pef);
                            if (retVeiculo.SituacaoEnvio == SituacaoEnvio.Rejeitado)
                            {
                                pelvivioConnection.WriteLineLog(
                                    String.Format("ManterVeiculo: {0}, Retorno: {1}", pef.PlacaVeiculo, retVeiculo.MensagemCompleta),
                                    TipoMensagemLog.Erro
                                    );
                            }
                        }

                        if (!String.IsNullOrEmpty(pef.PlacaCarreta1))
                        {
                            RetornoWSDrateVio retVeiculo = ManterVeiculo(pef.SequenciaPEF, pef.PlacaCarreta1, pef);
                            if (retVeiculo.SituacaoEnvio == SituacaoEnvio.Rejeitado)
                            {
                                pelvivioConnection.WriteLineLog(
                                    String.Format("ManterVeiculo: {0}, Retorno: {1}", pef.PlacaCarreta1, retVeiculo.MensagemCompleta),
                                    TipoMensagemLog.Erro
                                    );
                            }
                        }

                        if (!String.IsNullOrEmpty(pef.PlacaCarreta2))
                        {
                            RetornoWSDrateVio retVeiculo = ManterVeiculo(pef.SequenciaPEF, pef.PlacaCarreta2, pef);
                            if (retVeiculo.SituacaoEnvio == SituacaoEnvio.Rejeitado)
                            {
                                pelvivioConnection.WriteLineLog(
                                    String.Format("ManterVeiculo: {0}, Retorno: {1}", pef.PlacaCarreta2, retVeiculo.MensagemCompleta),
                                    TipoMensagemLog.Erro
                                    );
                            }
                        }

                        if (!String.IsNullOrEmpty(pef.PlacaCarreta3))
                        {
                            RetornoWSDrateVio retVeiculo = ManterVeiculo(pef.SequenciaPEF, pef.PlacaCarreta3, pef);
                            if (retVeiculo.SituacaoEnvio == SituacaoEnvio.Rejeitado)
                            {
                                pelvivioConnection.WriteLineLog(
                                    String.Format("ManterVeiculo: {0}, Retorno: {1}", pef.PlacaCarreta3, retVeiculo.MensagemCompleta),
                                    TipoMensagemLog.Erro
                                    );
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                        this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                    }

                    #endregion

                    #region Gravar Motorista

                    try
                    {
                        // A driver failure is also only logged; the trip request below is sent
                        // regardless.
                        RetornoWSDrateVio retMotorista = this.ManterMotorista(pef.SequenciaPEF, pef);
                        if (retMotorista.SituacaoEnvio == SituacaoEnvio.Rejeitado)
                        {
                            pelvivioConnection.WriteLineLog(
                                String.Format("GravarMotorista: {0}, Retorno: {1}", pef.Motorista.Codigo, retMotorista.MensagemCompleta),
                                TipoMensagemLog.Erro
                                );
                        }
                    }
                    catch (Exception ex)
                    {
                        this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                        this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                    }

                    #endregion
                }

                // Exactly one request is filled. An alteration always uses ManterViagem with ALT,
                // even for an aggregate vehicle. A new aggregate trip uses ManterContratoAgregado
                // with INC. Any other new trip uses ManterViagem with INC.
                ManterContratoAgregadoRequest requestContrato = null;
                ManterViagemRequest requestViagem = null;
                if (bIsAlteracaoViagem)
                {
                    requestViagem = GerarXmlManterViagem(pef, TipoOperacaoType.ALT);
                }
                else
                {
                    if (pef.Agregado)
                    {
                        requestContrato = GerarXMLManterContratoAgregado(pef, TipoOperacaoType.INC);
                    }
                    else
                    {
                        requestViagem = GerarXmlManterViagem(pef, TipoOperacaoType.INC);
                    }
                }

                RetornoWSAdministradora ret = null;
                // The timeout is in milliseconds: 300000 ms is five minutes per call.
                using (Rodocred ws = new Rodocred
                {
                    Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(this.proxy),
                    Url = this.Configuracao.UrlWebService,
                    Timeout = 300000,
                })
                {
                    // Sets the protocol process-wide through ServicePointManager, before the first
                    // request on this client is made.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    // Mirrors the selection above so that the request that was actually built is
                    // the one sent.
                    if (!bIsAlteracaoViagem && pef.Agregado)
                    {
                        ManterContratoAgregadoResponse response = ws.ManterContratoAgregado(requestContrato);
                        ret = ProcessarRetornoManterContratoAgregado(requestContrato, response);
                    }
                    else
                    {
                        ManterViagemResponse response = ws.ManterViagem(requestViagem);
                        ret = ProcessarRetornoManterViagem(pef, requestViagem, response);
                    }
                }
                // The exchanged XML is stored before the outcome is examined, so it is kept even
                // when the administrator rejects the trip.
                SaveXml("ManterViagem", pef.SequenciaPEF.ToString(), ret.ArquivoEnvio, ret.ArquivoRetorno);

                // Without a CIOT on the PEF, the return goes through the contract processing,
                // tagged ManterViagem or AlterarViagem. With a CIOT, only the file record is
                // written as AlterarViagem, and any error message is turned into an exception.
                if (String.IsNullOrEmpty(pef.NumeroCIOT))
                {
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(this.grupo, this.empresa, pef.SequenciaPEF),
                        !bIsAlteracaoViagem ? TipoProcessamento.ManterViagem : TipoProcessamento.AlterarViagem, ret, true);
                }
                else
                {
                    DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, this.grupo, this.empresa, pef.SequenciaPEF
                        ,ret.AdministradoraPEF, TipoProcessamento.AlterarViagem, null
                        ,ret.ArquivoEnvio, ret.ArquivoRetorno, true
                        );


                    // One error-type message is enough to reject. The text then joins every
                    // message, errors and others alike, with no separator. For example, "A" and
                    // "B" give "Rejeitado pela Administradora - AB". strErro starts null, and C#
                    // treats null as empty in concatenation.
                    if (ret.Mensagens.Where(x => x.Tipo == TipoMensagemRetorno.Erro).FirstOrDefault() != null)
                    {
                        String strErro = null;
                        ret.Mensagens.ForEach(x =>
                            strErro += x.Descricao);

                        throw new Exception("Rejeitado pela Administradora - " + strErro);
                    }
                }

                // Descriptions are appended to whatever message the result already holds, without
                // separators.
                ret.Mensagens.ForEach(x => retorno.MensagemCompleta += x.Descricao);
                retorno.CodigoSituacaoDrateVio = 2;
                retorno.NumeroCIOT = ret.NumeroCIOT;
                retorno.SituacaoEnvio = SituacaoEnvio.Aprovado;

            }
            catch (Exception ex)
            {
                // Every failure inside the try, from the service call, processing or the explicit
                // rejection, ends here with code 1.
                retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;

                // The message is echoed to the console as well as written to the connection log.
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);

                this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// Builds a ManterViagem request for the given operation, used here with INC and ALT.
        /// Optional sections are attached only when their builders return data.
        /// </summary>
        private ManterViagemRequest GerarXmlManterViagem(PEF pPef, TipoOperacaoType pOperacao, String pMotivoCancelamento = null)
        {
            ManterViagemRequest request = new ManterViagemRequest();

            // The service version string sent in the identification block of this request.
            request.IdentificacaoIntegracao = this.IdentificacaoIntegracao("1.06");
            request.IdClienteResponsavelSpecified = false;
            request.Operacao = pOperacao;
            
            // Aggregate takes precedence over integration. An aggregate PEF is AGR even when
            // integrated, an integrated non-aggregate PEF is RDF, and everything else is FRE.
            if (pPef.Agregado)
            {
                request.TipoViagem = TipoViagemType.AGR;
            }
            else if(pPef.Integracao == (int)TipoIntegracao.Integrado)
            {
                request.TipoViagem = TipoViagemType.RDF;
            }
            else
            {
                request.TipoViagem = TipoViagemType.FRE;
            }

            request.DadosViagem = ManterViagemRequestDadosViagem(pPef, pOperacao);

            request.Transportador = ManterViagemRequestTransportador(pPef.ProprietarioVeiculo);

            request.RotaViagem = ManterViagemRequestRotaViagem(pPef);

            request.VeiculosViagem = ManterViagemRequestVeiculosViagem(pPef).ToArray();

            request.MotoristaViagem = MotoristaViagem(pPef).ToArray();

            request.EnvolvidosTransporteViagem = EnvolvidosTransporteViagem(pPef);

            request.ValoresViagem = ManterViagemRequestValoresViagem(pPef);

            request.ImpostosViagem = ManterViagemRequestImpostosViagem(pPef);


            // Bank details are attached only to RDF trips.
            if (request.TipoViagem == TipoViagemType.RDF)
            {
                request.DadosBancarios = this.ManterViagemRequestDadosBancarios(pPef);
            }

            // A null document list leaves DocumentosViagem unset instead of sending an empty
            // array.
            List<ArrayOfDocumentosViagemDocumentoDocumento> documentos = this.ListaDocumentosViagemDocumentoDocumento(pPef);
            if (documentos != null)
            {
                request.DocumentosViagem = documentos.ToArray();
            }

            // Every TipoViagem assigned above is RDF, FRE or AGR, so one of these two branches
            // always runs. RDF uses its own operation list, while FRE and AGR share the FRE list.
            if (request.TipoViagem == TipoViagemType.RDF)
            {
                List<ArrayOfOperacaoViagemOperacaoViagem> operacoesViagem = this.ListaOperacaoViagemRDF(pPef);
                if (operacoesViagem != null)
                {
                    request.ProgramacaoViagem = operacoesViagem.ToArray();
                }
            }
            else if (request.TipoViagem == TipoViagemType.FRE || request.TipoViagem == TipoViagemType.AGR)
            {
                List<ArrayOfOperacaoViagemOperacaoViagem> operacoesViagem = this.ListaOperacaoViagemFRE(pPef);
                if (operacoesViagem != null)
                {
                    request.ProgramacaoViagem = operacoesViagem.ToArray();
                }
            }

            request.TarifasCIOT = this.TarifasCIOT(pPef);

            return request;
        }

        /// <summary>
        /// Builds the identification block from the configured login id and the instance's
        /// authentication token and transaction number.
        /// </summary>
        private IdentificacaoIntegracaoType IdentificacaoIntegracao(String cVersaoServico)
        {
            return new IdentificacaoIntegracaoType
            {
                IdClienteRodocred = Convert.ToInt32(this.Configuracao.Login.ID),
                TokenAutenticacao = this.tokenAutenticacao,
                NumeroTransacao = this.numeroTransacao,
                VersaoServico = cVersaoServico
            };
        }

        /// <summary>
        /// Fills the trip header. Dates and the quantity are sent only with their Specified flags
        /// set, which is how XmlSerializer decides whether to emit optional value-type elements.
        /// </summary>
        private ManterViagemRequestDadosViagem ManterViagemRequestDadosViagem(PEF pPef, TipoOperacaoType pOperacao)
        {
            ManterViagemRequestDadosViagem dadosViagem = new ManterViagemRequestDadosViagem();

            // The administrator's trip number is sent only for cancellation or alteration and is
            // left unset for INC.
            if (pOperacao == TipoOperacaoType.CAN || pOperacao == TipoOperacaoType.ALT)
            {
                dadosViagem.NumeroViagem = pPef.IDViagemAdministradora;
            }

            dadosViagem.GerarCIOT = true;
            dadosViagem.SemTransporteCarga = false;

            // The trip quantity is the number of manifests on the PEF.
            dadosViagem.QtdeViagens = pPef.Manifestos.Count();
            dadosViagem.QtdeViagensSpecified = true;
                        
            dadosViagem.Foro = ManterViagemRequestDadosViagemForo(pPef);
            
            String documentoRef = null;
            // Only the first manifest forms the reference. An MDFe uses seven hyphen-joined
            // fields. Any other type uses a fixed "201" prefix plus four fields; for example Grupo
            // 1, Empresa 2, DiferenciadorNumero 3 and NumeroSequencia 45 give "201-1-2-3-45".
            DUV manifesto = pPef.Manifestos.FirstOrDefault();
            if (manifesto.TipoDocumento == Types.Enums.TipoDocumento.MDFe)
            {
                documentoRef = String.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", manifesto.Grupo, manifesto.Empresa, manifesto.Filial,
                    manifesto.Unidade, manifesto.DiferenciadorNumero, manifesto.Serie, manifesto.NumeroSequencia);
            }
            else
            {
                documentoRef = String.Format("{0}-{1}-{2}-{3}-{4}", "201", manifesto.Grupo, manifesto.Empresa,
                    manifesto.DiferenciadorNumero, manifesto.NumeroSequencia);
            }
            dadosViagem.DocumentoRef = documentoRef;
            
            // Each nullable date is copied only when present; otherwise its Specified flag stays
            // false and the element is omitted.
            if (pPef.DtPrevisaoSaida != null)
            {
                dadosViagem.Embarque = (DateTime)pPef.DtPrevisaoSaida;
                dadosViagem.EmbarqueSpecified = true;
            }

            if (pPef.DtVencimentoCiot != null)
            {
                dadosViagem.DataVigencia = (DateTime)pPef.DtVencimentoCiot;
                dadosViagem.DataVigenciaSpecified = true;
            }

            if (pPef.DtPrevisaoChegada != null)
            {
                dadosViagem.PrevisaoEntrega = (DateTime)pPef.DtPrevisaoChegada;
                dadosViagem.PrevisaoEntregaSpecified = true;
            }

            return dadosViagem;
        }

        /// <summary>
        /// The transporter is always the vehicle owner, identified by its CNPJ/CPF code, name and
        /// RNTRC.
        /// </summary>
        private ManterViagemRequestTransportador ManterViagemRequestTransportador(Types.Cadastro pProprietarioVeiculo)
        {
            return new ManterViagemRequestTransportador
            {
                CNPJCPFTransportador = pProprietarioVeiculo.Codigo,
                NomeTransportador = pProprietarioVeiculo.RazaoSocial,
                RNTRC = pProprietarioVeiculo.NumeroRntrc
            };
        }

        private ManterViagemRequestRotaViagem ManterViagemRequestRotaViagem(PEF pPef)
        {
            ManterViagemRequestRotaViagem rotaViagem = new ManterViagemRequestRotaViagem();

            // No route code is sent, so the route is described only by the origin and destination
            // parts below.
            rotaViagem.CodigoRota = null;
            // A null list leaves OrigemDestinoRota unset.
            List<ManterViagemRequestRotaViagemOrigemDestinoRota> origemDestino = ManterViagemRequestRotaViagemOrigemDestinoRota(pPef);
            if(origemDestino != null)
            {
                rotaViagem.OrigemDestinoRota = origemDestino.ToArray();
            }
            
            rotaViagem.OrigemDestinoRotaLocalidade = ManterViagemRequestRotaViagemOrigemDestinoRotaLocalidade(pPef);

            rotaViagem.OrigemDestinoRotaLatLon = ManterViagemRequestRotaViagemOrigemDestinoRotaLatLon(pPef);

            return rotaViagem;
        }

        /// <summary>
        /// Returns null when neither address has an IBGE city code. Otherwise it returns one entry
        /// holding whichever codes exist. For example, origin 3550308 with no destination code
        /// gives a single entry with only CodigoIBGEOrigem set.
        /// </summary>
        private List<ManterViagemRequestRotaViagemOrigemDestinoRota> ManterViagemRequestRotaViagemOrigemDestinoRota(PEF pPef)
        {
            List<ManterViagemRequestRotaViagemOrigemDestinoRota> origemDestino = null;

            if (pPef.EnderecoOrigem.CodigoIbgeCidade != null || pPef.EnderecoDestino.CodigoIbgeCidade != null)
            {
                origemDestino = new List<ManterViagemRequestRotaViagemOrigemDestinoRota>();

                ManterViagemRequestRotaViagemOrigemDestinoRota origem = new ManterViagemRequestRotaViagemOrigemDestinoRota();
                if (pPef.EnderecoOrigem.CodigoIbgeCidade != null)
                {
                    origem.CodigoIBGEOrigem = pPef.EnderecoOrigem.CodigoIbgeCidade.Value.ToString();
                }

                if (pPef.EnderecoDestino.CodigoIbgeCidade != null)
                {
                    origem.CodigoIBGEDestino = pPef.EnderecoDestino.CodigoIbgeCidade.Value.ToString();
                }

                origemDestino.Add(origem);
            }

            return origemDestino;
        }

        /// <summary>
        /// Returns null, so the route carries no locality-based origin and destination.
        /// </summary>
        private ManterViagemRequestRotaViagemOrigemDestinoRotaLocalidade ManterViagemRequestRotaViagemOrigemDestinoRotaLocalidade(PEF pPef)
        {
            return null;
        }

        /// <summary>
        /// Returns null, so the route carries no latitude/longitude origin and destination.
        /// </summary>
        private ManterViagemRequestRotaViagemOrigemDestinoRotaLatLon ManterViagemRequestRotaViagemOrigemDestinoRotaLatLon(PEF pPef)
        {
            return null;
        }
    }
}
