/*
 * Sends a freight payment record (PEF) to the payment administrator's web service, either to
 * create a trip or to change one, and builds the trip request from the loaded PEF data.
 * ManterViagem loads the PEF and authenticates. On a first send it also registers the vehicle
 * owners, the vehicles and the driver. It then sends either an agregado contract inclusion or a
 * trip inclusion or alteration, and passes the reply on to be processed and stored.
 * GerarXmlManterViagem and its helpers fill each part of ManterViagemRequest from the same PEF
 * object. Whether IDViagemAdministradora is filled decides alteration versus inclusion, and
 * failures in the main flow come back as a result object instead of an exception.
 */
using System; using System.Collections.Generic; using System.Globalization; 
using System.Linq; using System.Text; using System.Xml.Serialization; 
using System.IO; using System.Xml; using DrateVio.Virtual.Types;
using DrateVio.Virtual.Util.Helpers; using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Services.WS.PEF; using DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2;
using DrateVio.Virtual.OpenAccess;
using Enums = DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class SemPararEmpresasVersao2 : BaseObject
    {
        #region Intercâmbio

        /// <summary>
        /// Envia Requisição para o WebService da Administradora de Pagamento Eletrônico para o Serviço de Manter Viagem.
        /// Também efetua chamadas para manutenção de Motorista e Veiculo, caso estejam faltantes.
        /// </summary>
        /// <param name="pSequenciaPEF">PEF</param>
        /// <returns>Retorno da Intergação coms dados do PEF e Envio financeiro</returns>
        public RetornoWSDrateVio ManterViagem(long pSequenciaPEF)
        {
            // The PEF is loaded before the try block, so a failure here reaches the caller as an
            // exception rather than as a result with code 1.
            var pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            var retornoWSDrateVio = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pef.Grupo,
                EmpresaPEF = pef.Empresa,
                SequenciaPEF = pef.SequenciaPEF
            };
            // A PEF that already holds the administrator's trip id was sent before, so this call
            // becomes an alteration (ALT). An alteration skips the registration of owners,
            // vehicles and driver and never takes the agregado contract path.
            var vAlteracao = false;
            if (!string.IsNullOrEmpty(pef.IDViagemAdministradora))
            {
                vAlteracao = true;
            }
            try
            {
                // Agregado with Integracao 2 is rejected before authentication. Because of this,
                // GerarXmlManterViagem never sees an agregado PEF that would otherwise qualify as
                // RDF.
                if (pef.Integracao == 2 && (pef.Agregado == true))
                {
                    retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Processado;
                    retornoWSDrateVio.MensagemCompleta = "Processo Abortado! Emissão de CIOT sem pagamento integrado não está disponível para veículo agregado.";
                    return retornoWSDrateVio;
                }

                var retornoLogin = AutenticarCliente(pSequenciaPEF, (int)pef.Administradora);
                // Processado is the failure state in this method, as the catch block below also
                // shows, so a failed login result is returned to the caller unchanged.
                if (retornoLogin.SituacaoEnvio == Enums.SituacaoEnvio.Processado)
                {
                    return retornoLogin;
                }

                #region Cadastro de Transportador e Veículos
                // Registration runs only on inclusion. Each group (owners, vehicles, driver) has
                // its own try/catch, so a thrown error is only logged and the trip is still sent.
                if (!vAlteracao)
                {
                    //Cria Proprietario Veiculo, caso não exista
                    try
                    {
                        // A registration result is logged only when it comes back as Processado
                        // (failure). Successful registrations leave no trace here.
                        if (!string.IsNullOrEmpty(pef.ProprietarioVeiculo.Codigo))
                        {
                            var cc = ManterTransportador(pef.SequenciaPEF, pef.ProprietarioVeiculo.Codigo, pef);
                            if (cc.SituacaoEnvio == Enums.SituacaoEnvio.Processado)
                            {
                                pelvivioConnection.WriteLineLog(string.Format("ManterTransportador: {0}, Retorno: {1}", pef.ProprietarioVeiculo.Codigo, cc.MensagemCompleta));
                            }
                        }
                        if (!string.IsNullOrEmpty(pef.ProprietarioCarreta1.Codigo))
                        {
                            // Trailer owners equal to the truck owner are skipped because the
                            // truck owner was just registered. Trailer owners that are equal to
                            // each other are not compared, so the same code can be sent more than
                            // once.
                            if (pef.ProprietarioCarreta1.Codigo != pef.ProprietarioVeiculo.Codigo)
                            {
                                var rspCarreta1 = ManterTransportador(pef.SequenciaPEF, pef.ProprietarioCarreta1.Codigo, pef);
                                if (rspCarreta1.SituacaoEnvio == Enums.SituacaoEnvio.Processado)
                                {
                                    pelvivioConnection.WriteLineLog(string.Format("ManterTransportador: {0}, Retorno: {1}", pef.ProprietarioCarreta1.Codigo, rspCarreta1.MensagemCompleta));
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(pef.ProprietarioCarreta2.Codigo))
                        {
                            if (pef.ProprietarioCarreta2.Codigo != pef.ProprietarioVeiculo.Codigo)
                            {
                                var rspCarreta2 = ManterTransportador(pef.SequenciaPEF, pef.ProprietarioCarreta2.Codigo, pef);
                                if (rspCarreta2.SituacaoEnvio == Enums.SituacaoEnvio.Processado)
                                {
                                    pelvivioConnection.WriteLineLog(string.Format("ManterTransportador: {0}, Retorno: {1}", pef.ProprietarioCarreta2.Codigo, rspCarreta2.MensagemCompleta));
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(pef.ProprietarioCarreta3.Codigo))
                        {
                            if (pef.ProprietarioCarreta3.Codigo != pef.ProprietarioVeiculo.Codigo)
                            {
                                var rspCarreta3 = ManterTransportador(pef.SequenciaPEF, pef.ProprietarioCarreta3.Codigo, pef);
                                if (rspCarreta3.SituacaoEnvio == Enums.SituacaoEnvio.Processado)
                                {
                                    pelvivioConnection.WriteLineLog(string.Format("ManterTransportador: {0}, Retorno: {1}", pef.ProprietarioCarreta3.Codigo, rspCarreta3.MensagemCompleta));
                                }
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        pelvivioConnection.WriteLineLog(err.Message);
                        pelvivioConnection.WriteLineLog(err.StackTrace);
                    }

                    //Cria Veiculo
                    try
                    {
                        // Each plate that is filled, truck first and then trailers 1 to 3, is
                        // registered independently. Empty plates are skipped.
                        if (!string.IsNullOrEmpty(pef.PlacaVeiculo))
                        {
                            var rspVeiculo = ManterVeiculo(pef.SequenciaPEF, pef.PlacaVeiculo, pef);
                            if (rspVeiculo.SituacaoEnvio == Enums.SituacaoEnvio.Processado)
                            {
                                pelvivioConnection.WriteLineLog(string.Format("ManterVeiculo: {0}, Retorno: {1}", pef.PlacaVeiculo, rspVeiculo.MensagemCompleta));
                            }
                        }
                        if (!string.IsNullOrEmpty(pef.PlacaCarreta1))
                        {
                            var rspCarreta1 = ManterVeiculo(pef.SequenciaPEF, pef.PlacaCarreta1, pef);
                            if (rspCarreta1.SituacaoEnvio == Enums.SituacaoEnvio.Processado)
                            {
                                pelvivioConnection.WriteLineLog(string.Format("ManterVeiculo: {0}, Retorno: {1}", pef.PlacaCarreta1, rspCarreta1.MensagemCompleta));
                            }
                        }
                        if (!string.IsNullOrEmpty(pef.PlacaCarreta2))
                        {
                            var rspCarreta2 = ManterVeiculo(pef.SequenciaPEF, pef.PlacaCarreta2, pef);
                            if (rspCarreta2.SituacaoEnvio == Enums.SituacaoEnvio.Processado)
                            {
                                pelvivioConnection.WriteLineLog(string.Format("ManterVeiculo: {0}, Retorno: {1}", pef.PlacaCarreta2, rspCarreta2.MensagemCompleta));
                            }
                        }
                        if (!string.IsNullOrEmpty(pef.PlacaCarreta3))
                        {
                            var rspCarreta3 = ManterVeiculo(pef.SequenciaPEF, pef.PlacaCarreta3, pef);
                            if (rspCarreta3.SituacaoEnvio == Enums.SituacaoEnvio.Processado)
                            {
                                pelvivioConnection.WriteLineLog(string.Format("ManterVeiculo: {0}, Retorno: {1}", pef.PlacaCarreta3, rspCarreta3.MensagemCompleta));
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        pelvivioConnection.WriteLineLog(err.Message);
                        pelvivioConnection.WriteLineLog(err.StackTrace);
                    }

                    #region Cria Motorista
                    try
                    {
                        // The driver is always submitted on inclusion, without checking first
                        // whether a driver code is filled.
                        var rspMotorista = ManterMotorista(pef.SequenciaPEF, pef);
                        if (rspMotorista.SituacaoEnvio == Enums.SituacaoEnvio.Processado)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarMotorista: {0}, Retorno: {1}", pef.Motorista.Codigo, rspMotorista.MensagemCompleta));
                        }
                    }
                    catch (Exception err)
                    {
                        pelvivioConnection.WriteLineLog(err.Message);
                        pelvivioConnection.WriteLineLog(err.StackTrace);
                    }
                    #endregion
                }
                #endregion

                #region Envia Manter Viagem
                ManterContratoAgregadoRequest viajemReqContratoFrete = null;
                ManterViagemRequest viajemReq = null;
                // Exactly one of the two requests is built. Agregado inclusion fills
                // viajemReqContratoFrete, and every other case fills viajemReq. The branch at the
                // web service call must repeat the same condition.
                if (vAlteracao)
                {
                    //Se a viagem ja existe, faz alteração
                    viajemReq = GerarXmlManterViagem(pef, TipoOperacaoType.ALT, null);
                }
                else
                {
                    //Gera requisição Manter Viagem.
                    //Se for Agregado, faz inclusão de Contrato de Agregado
                    if (pef.Agregado == true)
                        viajemReqContratoFrete = GerarXMLManterContratoAgregado(pef, TipoOperacaoType.INC, null);
                    else
                        viajemReq = GerarXmlManterViagem(pef, TipoOperacaoType.INC, null);
                }

                //Gera XMl que será gravado no banco de dados.
                RetornoWSAdministradora rspAdministradora = null;
                using (var services = new WS.PEF.SemPararEmpresas2.Rodocred())
                {
                    // The proxy and URL come from instance configuration, so each call creates a
                    // fresh client with the current settings.
                    services.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                    services.Url = Configuracao.UrlWebService;
                    services.Timeout = 300000; //Timeout de 5 Minutos, pois Time padrão é de 1min e se o webservice demorar mais que isso, da erro no servidor
                    // ServicePointManager.SecurityProtocol is process-wide, so assigning TLS 1.2
                    // here also applies to other HTTP connections the process opens afterwards.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    // This is the same condition that built viajemReqContratoFrete above. If it
                    // changes in only one place, a null request would be sent.
                    if ((vAlteracao == false) && (pef.Agregado == true))
                    {
                        var rspManterContratoAgregado = services.ManterContratoAgregado(viajemReqContratoFrete);
                        rspAdministradora = ProcessarRetornoManterContratoAgregado(viajemReqContratoFrete, rspManterContratoAgregado);
                    }
                    else
                    {
                        var rspManterViajem = services.ManterViagem(viajemReq);
                        rspAdministradora = ProcessarRetornoManterViagem(pef, viajemReq, rspManterViajem);
                    }
                }
                #endregion

                // The sent and received XML are saved under the PEF sequence number before the
                // reply is interpreted, so they are kept even when a rejection is thrown below.
                SaveXml("ManterViagem", pef.SequenciaPEF.ToString(CultureInfo.InvariantCulture), rspAdministradora.ArquivoEnvio, rspAdministradora.ArquivoRetorno);

                // Without a CIOT number the full return processing runs, marked as Alterado or
                // ProcessadoCIOT depending on vAlteracao. When a CIOT already exists, only the
                // exchanged files are recorded as Alterado.
                if (string.IsNullOrEmpty(pef.NumeroCIOT))
                {
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pef.SequenciaPEF), vAlteracao ? Enums.TipoProcessamento.Alterado : Enums.TipoProcessamento.ProcessadoCIOT, rspAdministradora, true);
                }
                else
                {
                    BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, grupo, empresa, pef.SequenciaPEF, rspAdministradora.AdministradoraPEF, Enums.TipoProcessamento.Alterado, null, rspAdministradora.ArquivoEnvio, rspAdministradora.ArquivoRetorno, true);
                    // A single message of type ErroSemRetorno marks the whole reply as rejected.
                    // All descriptions, not only the rejecting one, are joined into the exception
                    // text. The outer catch turns that exception into a Processado result with
                    // code 1.
                    var rejeitado = rspAdministradora.Mensagens.Where(x => x.Tipo == Enums.TipoMensagemRetorno.ErroSemRetorno).FirstOrDefault();
                    if (rejeitado != null)
                    {
                        string messageExeception = null;
                        rspAdministradora.Mensagens.ForEach(x => messageExeception += x.Descricao);
                        throw new Exception("Rejeitado pela Administradora - " + messageExeception);
                    }
                }

                // Descriptions are appended with no separator, so messages "A" and "B" become "AB"
                // after whatever MensagemCompleta already held.
                rspAdministradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                // On success the result gets code 2, Sucesso and the CIOT number from the
                // administrator's reply. The failure path uses code 1.
                retornoWSDrateVio.CodigoSituacaoDrateVio = 2;
                retornoWSDrateVio.NumeroCIOT = rspAdministradora.NumeroCIOT;
                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Sucesso;
            }
            catch (Exception e)
            {
                // Any exception in the flow, including administrator rejections, ends here. It is
                // logged, and the method returns normally.
                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.Processado;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                pelvivioConnection.WriteLineLog(e.Message);
                pelvivioConnection.WriteLineLog(e.StackTrace);
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Gerar XML - Manter Viagem
        /// </summary>
        /// <param name="pPef"></param>
        /// <param name="pOperacao"></param>
        /// <param name="pMotivoCancelamento"></param>
        /// <returns></returns>
        private ManterViagemRequest GerarXmlManterViagem(Types.PEF.PEF pPef, TipoOperacaoType pOperacao, string pMotivoCancelamento = null)
        {

            // Builds the complete trip request. pMotivoCancelamento is accepted, but this method
            // never reads it.
            var retorno = new ManterViagemRequest();
            // Service version "2.00" goes into the integration header together with the current
            // token and transaction number.
            retorno.IdentificacaoIntegracao = IdentificacaoIntegracao("2.00");

            // Under XmlSerializer's *Specified convention, false makes the client id element be
            // left out of the XML.
            retorno.IdClienteResponsavelSpecified = false;

            retorno.Operacao = pOperacao;

            // Trip type is chosen in order. Agregado gives AGR; otherwise Integracao 2 gives RDF;
            // otherwise FRE. For example, Agregado false and Integracao 2 give RDF, which adds
            // bank data and RDF scheduling below.
            if (pPef.Agregado)
                retorno.TipoViagem = TipoViagemType.AGR;
            else
                if (pPef.Integracao == 2)
                    retorno.TipoViagem = TipoViagemType.RDF;
                else
                    retorno.TipoViagem = TipoViagemType.FRE;


            // The trip data receives the operation because only CAN and ALT carry the
            // administrator's trip number.
            retorno.DadosViagem = ManterViagemRequestDadosViagem(pPef, pOperacao);
            // The carrier of the trip is always the truck owner, not a trailer owner.
            retorno.Transportador = ManterViagemRequestTransportador(pPef.ProprietarioVeiculo);
            retorno.RotaViagem = ManterViagemRequestRotaViagem(pPef);
            retorno.VeiculosViagem = ManterViagemRequestVeiculosViagem(pPef).ToArray();

            retorno.MotoristaViagem = MotoristaViagem(pPef).ToArray();

            retorno.EnvolvidosTransporteViagem = EnvolvidosTransporteViagem(pPef);


            retorno.ValoresViagem = ManterViagemRequestValoresViagem(pPef);
            retorno.ImpostosViagem = ManterViagemRequestImpostosViagem(pPef);

            // Bank data is sent only for RDF trips.
            if (retorno.TipoViagem == TipoViagemType.RDF)
                retorno.DadosBancarios = ManterViagemRequestDadosBancarios(pPef);

            var listDocumentosViagemDocumentoDocumento = this.ListaDocumentosViagemDocumentoDocumento(pPef);
            // Documents and scheduling are assigned only when their lists are non-null, so a null
            // list leaves the element out of the request.
            if (listDocumentosViagemDocumentoDocumento != null)
            {
                retorno.DocumentosViagem = listDocumentosViagemDocumentoDocumento.ToArray();
            }

            if (retorno.TipoViagem == TipoViagemType.RDF)
            {
                var listOperacaoViagemRDF = this.ListaOperacaoViagemRDF(pPef);
                if (listOperacaoViagemRDF != null)
                {
                    retorno.ProgramacaoViagem = listOperacaoViagemRDF.ToArray();
                }
            }
            else
            {
                // FRE and AGR share the same scheduling builder. Since TipoViagem is set to one of
                // the three types above, every trip gets exactly one scheduling builder.
                if (retorno.TipoViagem == TipoViagemType.FRE || retorno.TipoViagem == TipoViagemType.AGR)
                {
                    var listOperacaoViagemFRE = this.ListaOperacaoViagemFRE(pPef);
                    if (listOperacaoViagemFRE != null)
                    {
                        retorno.ProgramacaoViagem = listOperacaoViagemFRE.ToArray();
                    }
                }
            }

            return retorno;
        }

        private IdentificacaoIntegracaoType IdentificacaoIntegracao(string cVersaoServico)
        {
            // Reads the instance fields tokenAutenticacao and numeroTransacao as they are at call
            // time. In ManterViagem the request is built only after AutenticarCliente has run.
            return new IdentificacaoIntegracaoType()
            {
                IdClienteRodocred = Convert.ToInt32(Configuracao.Login.ID),
                TokenAutenticacao = tokenAutenticacao,
                NumeroTransacao = numeroTransacao,
                VersaoServico = cVersaoServico
            };
        }

        #region ManterViagem
        private ManterViagemRequestDadosViagem ManterViagemRequestDadosViagem(Types.PEF.PEF pPef, TipoOperacaoType pOperacao)
        {
            var dadosViagem = new ManterViagemRequestDadosViagem();

            //Preenche o Numero da Viagem somente em caso de cancelamento e alteração
            if (pOperacao == TipoOperacaoType.CAN || pOperacao == TipoOperacaoType.ALT)
            {
                dadosViagem.NumeroViagem = pPef.IDViagemAdministradora;
            }
            
            // Every trip built here asks for a CIOT and declares that it carries cargo.
            dadosViagem.GerarCIOT = true;

            dadosViagem.SemTransporteCarga = false;

            // The number of trips equals the number of manifests on the PEF, and the Specified
            // flag is set so the count is always serialized.
            dadosViagem.QtdeViagens = pPef.Manifestos.Count();
            dadosViagem.QtdeViagensSpecified = true;
            dadosViagem.Foro = ManterViagemRequestDadosViagemForo(pPef);


            //116-301-20-500-1-101-11033 - MONTA GRP-FIL-UNI-DIF-SER-NUM
            DUV frmDoc = pPef.Manifestos.FirstOrDefault();

            string _docRef = null;
            if (frmDoc.TipoDocumento == Types.Enums.TipoDocumento.Manifesto)
            {
                _docRef = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", frmDoc.Grupo, frmDoc.Empresa, frmDoc.Filial, frmDoc.Unidade, frmDoc.DiferenciadorNumero, frmDoc.Serie, frmDoc.NumeroSequencia);
            }
            else
            {
                // Non-manifest documents use a five-part reference with a fixed "201" prefix. For
                // example, Grupo 116, Empresa 301, Diferenciador 500 and Numero 11033 give
                // "201-116-301-500-11033".
                _docRef = string.Format("{0}-{1}-{2}-{3}-{4}", "201", frmDoc.Grupo, frmDoc.Empresa, frmDoc.DiferenciadorNumero, frmDoc.NumeroSequencia);
            }
            dadosViagem.DocumentoRef = _docRef;


            // Each date sets its Specified flag only when a value exists, so a missing date is
            // left out of the XML rather than sent as a default.
            if (pPef.DtPrevisaoSaida != null)
            {
                dadosViagem.Embarque = pPef.DtPrevisaoSaida ?? pPef.DtPrevisaoSaida.Value;
                dadosViagem.EmbarqueSpecified = true;
            }
            if (pPef.DtPrevisaoChegada != null)
            {
                dadosViagem.PrevisaoEntrega = pPef.DtPrevisaoChegada ?? pPef.DtPrevisaoChegada.Value;
                dadosViagem.PrevisaoEntregaSpecified = true;
            }
            if (pPef.DtVencimentoCiot != null)
            {
                dadosViagem.DataVigencia = (pPef.DtVencimentoCiot ?? pPef.DtVencimentoCiot.Value);
                dadosViagem.DataVigenciaSpecified = true;
            }
            // The cargo type code is sent as the text form of the numeric value, and only when one
            // is present.
            if(pPef.tipocarga != null)
            {
                dadosViagem.CodigoTipoCarga = pPef.tipocarga.Value.ToString();
            }
            dadosViagem.FreteRetorno = FreteRetorno(pPef);

            return dadosViagem;
        }

        private ManterViagemRequestTransportador ManterViagemRequestTransportador(Cadastro pProprietarioVeiculo)
        {
            // Maps the owner's CNPJ/CPF, company name and RNTRC directly, with no formatting or
            // validation.
            return new ManterViagemRequestTransportador()
            {
                CNPJCPFTransportador = pProprietarioVeiculo.Codigo,
                NomeTransportador = pProprietarioVeiculo.RazaoSocial,
                RNTRC = pProprietarioVeiculo.NumeroRntrc
            };
        }

        private ManterViagemRequestRotaViagem ManterViagemRequestRotaViagem(Types.PEF.PEF pPef)
        {
            var retorno = new ManterViagemRequestRotaViagem();
            // No route code is sent, so the route is given by the origin/destination entries
            // below.
            retorno.CodigoRota = null;
            var retornoOrigemDestinoRota = ManterViagemRequestRotaViagemOrigemDestinoRota(pPef);
            if (retornoOrigemDestinoRota != null)
            {
                retorno.OrigemDestinoRota = retornoOrigemDestinoRota.ToArray();
            }
            retorno.OrigemDestinoRotaLocalidade = ManterViagemRequestRotaViagemOrigemDestinoRotaLocalidade(pPef);
            retorno.OrigemDestinoRotaLatLon = ManterViagemRequestRotaViagemOrigemDestinoRotaLatLon(pPef);
            retorno.OrigemDestinoRotaCEP = ManterViagemRequestRotaViagemOrigemDestinoRotaCEP(pPef);
            // The route distance is always marked as specified, so it is serialized even when the
            // converted value is zero.
            retorno.DistanciaPercorrida = Convert.ToInt32(pPef.extensaotrajeto);
            retorno.DistanciaPercorridaSpecified = true;
            return retorno;
        }

        /// <summary>
        /// Returns null when neither city has an IBGE code, and the caller then leaves
        /// OrigemDestinoRota unset. Otherwise it returns one pair holding whichever codes exist.
        /// </summary>
        private List<ManterViagemRequestRotaViagemOrigemDestinoRota> ManterViagemRequestRotaViagemOrigemDestinoRota(Types.PEF.PEF pPef)
        {
            List<ManterViagemRequestRotaViagemOrigemDestinoRota> lista = null;

            // One known code is enough. For example, an origin code with no destination code gives
            // a single entry where only CodigoIBGEOrigem is filled.
            if (pPef.EnderecoOrigem.CodigoIbgeCidade != null || pPef.EnderecoDestino.CodigoIbgeCidade != null)
            {
                lista = new List<ManterViagemRequestRotaViagemOrigemDestinoRota>();
                var retorno = new ManterViagemRequestRotaViagemOrigemDestinoRota();
                if (pPef.EnderecoOrigem.CodigoIbgeCidade != null)
                {
                    retorno.CodigoIBGEOrigem = pPef.EnderecoOrigem.CodigoIbgeCidade.Value.ToString();
                }
                if (pPef.EnderecoDestino.CodigoIbgeCidade != null)
                {
                    retorno.CodigoIBGEDestino = pPef.EnderecoDestino.CodigoIbgeCidade.Value.ToString();
                }

                lista.Add(retorno);
            }

            return lista;
        }

        private ManterViagemRequestRotaViagemOrigemDestinoRotaLocalidade ManterViagemRequestRotaViagemOrigemDestinoRotaLocalidade(Types.PEF.PEF pPef)
        {
            // Returns null, so the locality form of origin and destination is never filled in the
            // request.
            return null;
        }

        private ManterViagemRequestRotaViagemOrigemDestinoRotaLatLon ManterViagemRequestRotaViagemOrigemDestinoRotaLatLon(Types.PEF.PEF pPef)
        {
            // Returns null, so the latitude/longitude form of origin and destination is never
            // sent.
            return null;
        }

        private ManterViagemRequestRotaViagemOrigemDestinoRotaCEP ManterViagemRequestRotaViagemOrigemDestinoRotaCEP(Types.PEF.PEF pPef)
        {
            ManterViagemRequestRotaViagemOrigemDestinoRotaCEP retorno = null;
            // The CEP pair is produced only when both postal codes are filled. If either one is
            // missing, null is returned and the element is left out of the request.
            if (!string.IsNullOrEmpty(pPef.EnderecoOrigem.CEP) && !string.IsNullOrEmpty(pPef.EnderecoDestino.CEP))
            {
                retorno = new ManterViagemRequestRotaViagemOrigemDestinoRotaCEP();
                retorno.CEPOrigem = pPef.EnderecoOrigem.CEP;
                retorno.CEPDestino = pPef.EnderecoDestino.CEP;
            }
            return retorno;
        }

        #endregion

        #endregion
    }
}
