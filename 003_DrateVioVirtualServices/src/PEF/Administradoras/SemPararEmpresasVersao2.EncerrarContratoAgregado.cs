/*
 * Closes a freight contract with the administrator's web service and records the outcome locally.
 * EncerrarViagem loads the contract and authenticates the client. It then asks for the contract's
 * current situation and either records an already-closed contract without calling the service, or
 * builds an agregado or viagem closing request. It sends that request through the Rodocred client
 * and turns the reply into a RetornoWSAdministradora. That result is saved as XML, passed to
 * ContratoFrete.ProcessarRetornoAdministradora and mapped onto the RetornoWSDrateVio given to the
 * caller. The other methods build request parts (vehicles, carrier, taxes, tariffs, document key)
 * and convert replies, sharing the connection, group, company and configuration fields of the
 * partial class.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Threading;
using System.Xml;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Util.Structs;
using DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2;
using CrystalDecisions.CrystalReports.Engine;
using FormasPagamento = DrateVio.Virtual.Types.PEF.Enums.TipoIntegracao;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class SemPararEmpresasVersao2 : BaseObject
    {
        /// <summary>
        /// Converts a detail-trip reply into one RetornoWSAdministradora holding a single message,
        /// plus the parcel's situation when pIDParcelaAdministradora is given and matches an
        /// operation in the reply.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoDetalharViagem(DetalharViagemRequest pEnvio, DetalharViagemResponse pRetorno, string pIDParcelaAdministradora)
        {
            Types.PEF.RetornoWSAdministradora retorno = new Types.PEF.RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemPararEmpresas);
            Types.PEF.MensagemRetorno mensagem = new Types.PEF.MensagemRetorno();

            // Exception code and text are copied whenever present, even if StatusRetorno is 0, so
            // a Sucesso message can still carry a description.
            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                mensagem.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                mensagem.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            
            // Only StatusRetorno 0 counts as success; any other value, including a positive one,
            // types the message as Erro and skips the parcel lookup.
            if (pRetorno.RetornoMensagem.StatusRetorno == 0)
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                if (!string.IsNullOrEmpty(pIDParcelaAdministradora) && pRetorno.DetalheProgramacaoViagem != null)
                {
                    foreach (var item in pRetorno.DetalheProgramacaoViagem)
                    {
                        // The parcel id is converted on every pass, so a non-numeric id throws
                        // FormatException at the first item. The first matching IDOperacaoViagem
                        // wins. With no match, StatusParcelaConsultada keeps the value the
                        // constructor gave it.
                        if (item.IDOperacaoViagem == Convert.ToInt32(pIDParcelaAdministradora))
                        {
                            retorno.StatusParcelaConsultada = item.SituacaoOperacao;
                            break;
                        }
                    }
                }
            }
            else
            {
                mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }
            retorno.Mensagens.Add(mensagem);

            // Both request and reply are serialized with the service URL as a header line, so the
            // saved files show which endpoint was called.
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, new string[] { "URL Web Service: " + Configuracao.UrlWebService });
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, new string[] { "URL Web Service: " + Configuracao.UrlWebService });

            retorno.TagRetorno = null;
            return retorno;
        }

        #region EncerrarContratoAgregado
        /// <summary>
        /// Returns Sucesso with situation Encerrada when the contract is closed, either earlier or
        /// by this call. Returns Falha with Gerada when the service reports an error or anything
        /// throws, so the contract stays open on the local side.
        /// </summary>
        public RetornoWSDrateVio EncerrarViagem(long pSequenciaPEF)
            {
            // Loaded outside the try block, so a failure here reaches the caller as an exception
            // instead of a Falha response. Group, company and sequence are copied onto the
            // response before any service call.
            Types.PEF.PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, (int)Types.PEF.Enums.TipoPEF.Frete);

			RetornoWSDrateVio response = new RetornoWSDrateVio(true);
		    response.GrupoPEF = pef.Grupo;
		    response.EmpresaPEF = pef.Empresa;
		    response.SequenciaPEF = pef.SequenciaPEF;

			try
			{
				// On authentication failure the authenticator's own result object is returned, not
				// response, so the PEF identifiers filled in above do not reach the caller.
				RetornoWSDrateVio autenticarCliente =  AutenticarCliente(pSequenciaPEF, (int) pef.Administradora);
				if (autenticarCliente.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.Falha)
					return autenticarCliente;

				RetornoWSDrateVio retornoConsultar = ConsultarViagens(pef.SequenciaPEF, pef);
				// Only a successful query whose administrator code is exactly "ENC" takes this
				// branch. A failed query does not stop the method; it falls through and attempts
				// the closing call anyway.
				if (retornoConsultar.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.Sucesso
					&& retornoConsultar.CodigoSituacaoAdministradora == "ENC")
				{
					Types.PEF.RetornoWSAdministradora retornoEncerrado = new Types.PEF.RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemPararEmpresas);
					Types.PEF.MensagemRetorno mensagemEncerrada = new Types.PEF.MensagemRetorno();
					mensagemEncerrada.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
					retornoEncerrado.Mensagens.Add(mensagemEncerrada);
					// With no request or reply files, nothing is saved with SaveXml here. The
					// contract is still processed locally as an EncerrarViagem success built from
					// a single Sucesso message.
					retornoEncerrado.ArquivoEnvio = null;
					retornoEncerrado.ArquivoRetorno = null;
					BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pef.SequenciaPEF), Types.PEF.Enums.TipoProcessamento.EncerrarViagem, retornoEncerrado, true);

					response.MensagemCompleta = "Situação administradora Encerrado";
					response.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Sucesso;
					response.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.SituacaoVigenciaPEF.Encerrada;
					return response;
				}

				// pef.Agregado decides which request is built here and is tested again below to
				// pick the matching service call, so exactly one of these two stays null.
				EncerrarContratoAgregadoRequest encerrarContratoAgregadoRequest = null;
				EncerrarViagemRequest encerrarViagemRequest = null;

				if (pef.Agregado)
				{
					encerrarContratoAgregadoRequest = GerarXMLEncerrarContratoAgregado(pef);
				}
				else
				{
					encerrarViagemRequest = GerarXMLEncerrarViagem(pef);
				}

				
				using (Rodocred webService = new Rodocred())
				{
					// The timeout is in milliseconds, 300000 being five minutes. The security
					// protocol setting is process-wide in .NET, so it also applies to other
					// outgoing connections made after this point.
					webService.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(this.proxy);
					webService.Url = Configuracao.UrlWebService;
					webService.Timeout = 300000;
					ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
					Types.PEF.RetornoWSAdministradora retorno = null;

					if (pef.Agregado)
					{
						EncerrarContratoAgregadoResponse encerrarContratoAgregadoResponse = webService.EncerrarContratoAgregado(encerrarContratoAgregadoRequest);

						retorno = ProcessarRetornoEncerrarContratoAgregado(encerrarContratoAgregadoRequest, encerrarContratoAgregadoResponse);
					}
					else
					{
						EncerrarViagemResponse encerrarViagemResponse = webService.EncerrarViagem(encerrarViagemRequest);

						retorno = ProcessarRetornoEncerrarViagem(encerrarViagemRequest, encerrarViagemResponse);
					}
					// SaveXml receives both documents through casts to XmlDocument, so it depends
					// on Serializacao.Serialize returning that type.
					SaveXml("EncerrarViagem", pef.SequenciaPEF.ToString(), (XmlDocument)retorno.ArquivoEnvio, (XmlDocument)retorno.ArquivoRetorno);

					// The reply is processed locally before the response is mapped, so the local
					// record reflects the service result even if building the response afterwards
					// fails and the catch block takes over.
					BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pef.SequenciaPEF), Types.PEF.Enums.TipoProcessamento.EncerrarViagem, retorno, true);
					// Descriptions are appended with no separator. A null Descricao adds nothing,
					// because string concatenation treats null as empty.
					retorno.Mensagens.ForEach(x => response.MensagemCompleta += x.Descricao);
					// When the provider's StatusRetorno marked an error the returned status stays
					// Gerada, so the caller sees the contract as not closed and may try again.
					if (retorno.Mensagens.Any(x => x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro))
					{
						response.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.Falha;
						response.CodigoSituacaoDrateVio = (int)DrateVio.Virtual.Types.PEF.Enums.SituacaoVigenciaPEF.Gerada;
					}
					else
					{
						response.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.Sucesso;
						response.CodigoSituacaoDrateVio = (int)DrateVio.Virtual.Types.PEF.Enums.SituacaoVigenciaPEF.Encerrada;
					}
				}

			}
				catch(Exception ex)
			{
                // Any exception from authentication, the query, request building, the service
                // call, XML saving or local processing ends here. The caller gets Falha and Gerada
                // with only the exception message, and the message and stack trace go to the
                // connection log.
                response.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.Falha;
                response.CodigoSituacaoDrateVio = (int)DrateVio.Virtual.Types.PEF.Enums.SituacaoVigenciaPEF.Gerada;
                response.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(response.MensagemCompleta);


                this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
			}

			return response;
		}

        /// <summary>
        /// Builds the closing request for a contract that is not agregado. It uses integration
        /// version "1.01" and the administrator's trip number from IDViagemAdministradora. Leaving
        /// IdClienteResponsavelSpecified false keeps the client id out of the serialized XML.
        /// </summary>
        private EncerrarViagemRequest GerarXMLEncerrarViagem(Types.PEF.PEF pPef)
        {
            var encerrarViagemRequest = new EncerrarViagemRequest()
            {
                IdentificacaoIntegracao = this.IdentificacaoIntegracao("1.01"),
                IdClienteResponsavelSpecified = false,
                NumeroViagem = pPef.IDViagemAdministradora,
            };

            // Values, taxes and tariffs come from separate builders. TarifasCIOT may return null,
            // which leaves the tariffs element absent.
            encerrarViagemRequest.ValoresViagemEncerrar = this.ValoresViagemEncerrar(pPef);
            encerrarViagemRequest.ImpostosViagem = this.EncerrarViagemRequestImpostosViagem(pPef);
            encerrarViagemRequest.TarifasCIOT = this.TarifasCIOT(pPef);

            return encerrarViagemRequest;
        }

        /// <summary>
        /// Sends freight, weight in KG, and their Specified flags set to true so the XML serializer
        /// emits them. The freight is the contract's total plus its INSS, IRRF and SestSenat
        /// totals: 1000 + 110 + 15 + 25 gives 1150.
        /// </summary>
        private ValoresViagemEncerrarType ValoresViagemEncerrar(Types.PEF.PEF pef)
        {
            var valoresViagemEncerrarRequest = new ValoresViagemEncerrarType()
            {
                ValorFrete = pef.ValorTotalFrete + pef.ValorTotalINSS + pef.ValorTotalIRRF + pef.ValorTotalSestSenat, //Mudança provisória com intuito de enviar o impostos no valor do frete.
                ValorFreteSpecified = true,
                PesoCarga = pef.PesoTotalCarga,
                PesoCargaSpecified = true,
                UnidadeMedidaPeso = ValoresViagemEncerrarTypeUnidadeMedidaPeso.KG,
                UnidadeMedidaPesoSpecified = true
            };

            return valoresViagemEncerrarRequest;
        }

        /// <summary>
        /// Tax data is read from a single manifest, the one with the lowest SequenciaComposicao,
        /// not from the contract totals used for ValorFrete. At least one manifest is expected,
        /// since duv is dereferenced without a null check.
        /// </summary>
        private EncerrarViagemRequestImpostosViagem EncerrarViagemRequestImpostosViagem(Types.PEF.PEF pPef)
        {
            var impostosViagem = new EncerrarViagemRequestImpostosViagem();

            var duv = pPef.Manifestos.OrderBy(x => x.SequenciaComposicao).FirstOrDefault();

            // The total is always set, even when it is 0. Example: INSS 110, IRRF 0, SestSenat 25
            // gives a total of 135.
            impostosViagem.ValorTotalImpostos = duv.ValorINSS + duv.ValorIRRF + duv.ValorSestSenat;

            // A tax is listed only when its value is above 0, each marked as withheld. In the
            // example above the array holds INSS and SENAT. When all three are 0, Impostos is left
            // unset.
            if (duv.ValorINSS > 0 || duv.ValorIRRF > 0 || duv.ValorSestSenat > 0)
            {
                List<EncerrarViagemRequestImpostosViagemImpostos> imposto = new List<EncerrarViagemRequestImpostosViagemImpostos>();

                if (duv.ValorINSS > 0)
                    imposto.Add(new EncerrarViagemRequestImpostosViagemImpostos
                    {
                        CodigoImposto = EncerrarViagemRequestImpostosViagemImpostosCodigoImposto.INSS,
                        BaseCalculoImposto = duv.ValorBaseINSS,
                        PercentualImposto = duv.PercINSS,
                        ValorImposto = duv.ValorINSS,
                        RetencaoImposto = true
                    });

                if (duv.ValorIRRF > 0)
                    imposto.Add(new EncerrarViagemRequestImpostosViagemImpostos
                    {
                        CodigoImposto = EncerrarViagemRequestImpostosViagemImpostosCodigoImposto.IRRF,
                        BaseCalculoImposto = duv.ValorBaseIRRF,
                        PercentualImposto = duv.PercIRRF,
                        ValorImposto = duv.ValorIRRF,
                        RetencaoImposto = true
                    });

                if (duv.ValorSestSenat > 0)
                    imposto.Add(new EncerrarViagemRequestImpostosViagemImpostos
                    {
                        CodigoImposto = EncerrarViagemRequestImpostosViagemImpostosCodigoImposto.SENAT,
                        BaseCalculoImposto = duv.ValorBaseSestSenat,
                        PercentualImposto = duv.PercSestSenat,
                        ValorImposto = duv.ValorSestSenat,
                        RetencaoImposto = true
                    });

                impostosViagem.Impostos = imposto.ToArray();
            }

            return impostosViagem;
        }

        /// <summary>
        /// Turns a closing reply into one message: Sucesso when StatusRetorno is 0, otherwise Erro.
        /// Any exception code and text are copied regardless of status. EncerrarViagem relies on
        /// this single message to decide between Falha and Sucesso.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoEncerrarViagem(EncerrarViagemRequest pEnvio, EncerrarViagemResponse pRetorno)
		    {
			    var retorno = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemPararEmpresas);
			
			    Types.PEF.MensagemRetorno mensagem = new Types.PEF.MensagemRetorno();
                if (pRetorno.RetornoMensagem.Excecao != null)
                {
                    mensagem.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                    mensagem.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
                }
			
			    if (pRetorno.RetornoMensagem.StatusRetorno == 0 )
			    {
				    mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
			    }
			    else
			    {
				    mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
			    }
			    retorno.Mensagens.Add(mensagem);
			
			    retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, new string[] { "URL Web Service: " + Configuracao.UrlWebService });
                retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, new string[] { "URL Web Service: " + Configuracao.UrlWebService });

                retorno.TagRetorno = null;
			    return retorno;
		    }
        #endregion

        #region ManterContratoAgregado

        /// <summary>
        /// Builds a maintain-agregado request with integration version "2.00", unlike the "1.01"
        /// used by the closing requests. pMotivoCancelamento is used only when pOperacao is CAN.
        /// </summary>
        private ManterContratoAgregadoRequest GerarXMLManterContratoAgregado(Types.PEF.PEF pPef, TipoOperacaoType pOperacao, string pMotivoCancelamento = null)
        {
            var request = new ManterContratoAgregadoRequest();

            //Identificação da Integração
            request.IdentificacaoIntegracao = IdentificacaoIntegracao("2.00");
            request.IdClienteResponsavelSpecified = false;

            request.Operacao = pOperacao;
            #region Montar chave documento
            // Takes the first manifest in list order, without the SequenciaComposicao ordering
            // used for taxes. At least one manifest is expected.
            var duv = pPef.Manifestos.FirstOrDefault();
            string chave = null;
            // For a CTRCEletronico document the key joins seven fields with hyphens. Grupo 1,
            // Empresa 2, Filial 3, Unidade 4, DiferenciadorNumero 5, Serie 6, NumeroSequencia 7
            // gives "1-2-3-4-5-6-7". Any other type gives "201-1-2-5-7" from the fixed prefix,
            // group, company, differentiator and sequence.
            if (duv.TipoDocumento == Types.Enums.TipoDocumento.CTRCEletronico)
            {
                chave = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", duv.Grupo, duv.Empresa, duv.Filial, duv.Unidade, duv.DiferenciadorNumero, duv.Serie, duv.NumeroSequencia);
            }
            else
            {
                chave = string.Format("{0}-{1}-{2}-{3}-{4}", "201", duv.Grupo, duv.Empresa, duv.DiferenciadorNumero, duv.NumeroSequencia);
            }
            #endregion

            request.DocumentoRef = chave;

            // Only a cancellation names the existing contract and carries a reason. Other
            // operations leave both unset.
            if (pOperacao == TipoOperacaoType.CAN)
            {
                request.NumeroContrato = pPef.IDViagemAdministradora;
                request.MotivoCancelamento = pMotivoCancelamento;
            }

            // DataVigencia is left at its default when the CIOT has no due date.
            if (pPef.DtVencimentoCiot.HasValue)
            {
                request.DataVigencia = pPef.DtVencimentoCiot.Value;
            }

            request.Transportador = this.ManterContratoAgregadoRequestTransportador(pPef.ProprietarioVeiculo);
            request.VeiculosViagem = this.ManterContratoAgregadoRequestVeiculosViagem(pPef).ToArray();

            return request;
        }

        /// <summary>
        /// Maps the vehicle owner's document code, company name and RNTRC onto the request's
        /// carrier.
        /// </summary>
        private ManterContratoAgregadoRequestTransportador ManterContratoAgregadoRequestTransportador(Cadastro pProprietarioVeiculo)
        {
            return new ManterContratoAgregadoRequestTransportador
            {
                CNPJCPFTransportador = pProprietarioVeiculo.Codigo,
                NomeTransportador = pProprietarioVeiculo.RazaoSocial,
                RNTRC = pProprietarioVeiculo.NumeroRntrc
            }; ;
        }

        /// <summary>
        /// Returns the tractor first and then carretas 1, 2 and 3 in that order, each only when its
        /// plate is non-empty. A missing carreta 1 does not stop carreta 2 or 3 from being added.
        /// Each entry uses its own owner's document and RNTRC.
        /// </summary>
        private List<ManterContratoAgregadoRequestVeiculosViagem> ManterContratoAgregadoRequestVeiculosViagem(Types.PEF.PEF pPef)
        {
            List<ManterContratoAgregadoRequestVeiculosViagem> listVeiculos = new List<ManterContratoAgregadoRequestVeiculosViagem>();

            #region Veiculo

            var dadosVeiculoVeiculo = new ManterContratoAgregadoRequestVeiculosViagem();
            BLL.Veiculo bllVeiculo = new BLL.Veiculo(this.pelvivioConnection);
            Types.Veiculo veiculoVeiculo = bllVeiculo.Select(pPef.PlacaVeiculo);
            BLL.TipoVeiculo bllTipoVeiculoVeiculo = new BLL.TipoVeiculo(this.pelvivioConnection);
            // The tractor's type is looked up from the vehicle record. This BLL instance is reused
            // for every carreta below.
            Types.TipoVeiculo tipoVeiculoVeiculo = bllTipoVeiculoVeiculo.Select(veiculoVeiculo.TipoVeiculo);

            dadosVeiculoVeiculo.PlacaVeiculo = pPef.PlacaVeiculo;

            dadosVeiculoVeiculo.TipoVeiculo = this.DefinirTipoVeiculoSemPararEmpresas(veiculoVeiculo, tipoVeiculoVeiculo);

            dadosVeiculoVeiculo.CNPJCPF = pPef.ProprietarioVeiculo.Codigo;
            dadosVeiculoVeiculo.RNTRC = pPef.ProprietarioVeiculo.NumeroRntrc;

            // QtdeEixos is sent as text and stays unset when the type row is absent or has no axle
            // count.
            if (tipoVeiculoVeiculo.HasRow)
            {
                if (tipoVeiculoVeiculo.QuantidadeEixos.HasValue)
                {
                    dadosVeiculoVeiculo.QtdeEixos = tipoVeiculoVeiculo.QuantidadeEixos.Value.ToString();
                }
            }

            // The database decides the wheel type: D for dual wheels, otherwise S.
            if (BLL.Veiculo.VeiculoRodadoDuplo(this.pelvivioConnection, pPef.PlacaVeiculo))
            {
                dadosVeiculoVeiculo.TipoRodagem = TipoRodagemType.D;
            }
            else
            {
                dadosVeiculoVeiculo.TipoRodagem = TipoRodagemType.S;
            }

            listVeiculos.Add(dadosVeiculoVeiculo);
            #endregion

            #region Carreta 1
            // Same steps as the tractor, but the owner comes from ProprietarioCarreta1.
            if (!string.IsNullOrEmpty(pPef.PlacaCarreta1))
            {
                var dadosVeiculoCarreta1 = new ManterContratoAgregadoRequestVeiculosViagem();
                Types.Veiculo veiculoCarreta1 = bllVeiculo.Select(pPef.PlacaCarreta1);
                Types.TipoVeiculo tipoVeiculoCarreta1 = bllTipoVeiculoVeiculo.Select(veiculoCarreta1.TipoVeiculo);

                dadosVeiculoCarreta1.PlacaVeiculo = pPef.PlacaCarreta1;

                dadosVeiculoCarreta1.TipoVeiculo = this.DefinirTipoVeiculoSemPararEmpresas(veiculoCarreta1, tipoVeiculoCarreta1);

                dadosVeiculoCarreta1.CNPJCPF = pPef.ProprietarioCarreta1.Codigo;
                dadosVeiculoCarreta1.RNTRC = pPef.ProprietarioCarreta1.NumeroRntrc;

                if (tipoVeiculoCarreta1.HasRow)
                {
                    if (tipoVeiculoCarreta1.QuantidadeEixos.HasValue)
                    {
                        dadosVeiculoCarreta1.QtdeEixos = tipoVeiculoCarreta1.QuantidadeEixos.Value.ToString();
                    }
                }

                if (BLL.Veiculo.VeiculoRodadoDuplo(this.pelvivioConnection, pPef.PlacaCarreta1))
                {
                    dadosVeiculoCarreta1.TipoRodagem = TipoRodagemType.D;
                }
                else
                {
                    dadosVeiculoCarreta1.TipoRodagem = TipoRodagemType.S;
                }

                listVeiculos.Add(dadosVeiculoCarreta1);
            }
#endregion

            #region Carreta 2
            // Same steps for the second trailer, with owner ProprietarioCarreta2.
            if (!string.IsNullOrEmpty(pPef.PlacaCarreta2))
            {
                var dadosVeiculoCarreta2 = new ManterContratoAgregadoRequestVeiculosViagem();
                Types.Veiculo veiculoCarreta2 = bllVeiculo.Select(pPef.PlacaCarreta2);
                Types.TipoVeiculo tipoVeiculoCarreta2 = bllTipoVeiculoVeiculo.Select(veiculoCarreta2.TipoVeiculo);

                dadosVeiculoCarreta2.PlacaVeiculo = pPef.PlacaCarreta2;

                dadosVeiculoCarreta2.TipoVeiculo = this.DefinirTipoVeiculoSemPararEmpresas(veiculoCarreta2, tipoVeiculoCarreta2);

                dadosVeiculoCarreta2.CNPJCPF = pPef.ProprietarioCarreta2.Codigo;
                dadosVeiculoCarreta2.RNTRC = pPef.ProprietarioCarreta2.NumeroRntrc;

                if (tipoVeiculoCarreta2.HasRow)
                {
                    if (tipoVeiculoCarreta2.QuantidadeEixos.HasValue)
                    {
                        dadosVeiculoCarreta2.QtdeEixos = tipoVeiculoCarreta2.QuantidadeEixos.Value.ToString();
                    }
                }

                if (BLL.Veiculo.VeiculoRodadoDuplo(this.pelvivioConnection, pPef.PlacaCarreta2))
                {
                    dadosVeiculoCarreta2.TipoRodagem = TipoRodagemType.D;
                }
                else
                {
                    dadosVeiculoCarreta2.TipoRodagem = TipoRodagemType.S;
                }

                listVeiculos.Add(dadosVeiculoCarreta2);
            }
            #endregion

            #region Carreta 3
            // Same steps for the third trailer, with owner ProprietarioCarreta3.
            if (!string.IsNullOrEmpty(pPef.PlacaCarreta3))
            {
                var dadosVeiculoCarreta3 = new ManterContratoAgregadoRequestVeiculosViagem();
                Types.Veiculo veiculoCarreta3 = bllVeiculo.Select(pPef.PlacaCarreta3);
                Types.TipoVeiculo tipoVeiculoCarreta3 = bllTipoVeiculoVeiculo.Select(veiculoCarreta3.TipoVeiculo);

                dadosVeiculoCarreta3.PlacaVeiculo = pPef.PlacaCarreta3;

                dadosVeiculoCarreta3.TipoVeiculo = this.DefinirTipoVeiculoSemPararEmpresas(veiculoCarreta3, tipoVeiculoCarreta3);

                dadosVeiculoCarreta3.CNPJCPF = pPef.ProprietarioCarreta3.Codigo;
                dadosVeiculoCarreta3.RNTRC = pPef.ProprietarioCarreta3.NumeroRntrc;

                if (tipoVeiculoCarreta3.HasRow)
                {
                    if (tipoVeiculoCarreta3.QuantidadeEixos.HasValue)
                    {
                        dadosVeiculoCarreta3.QtdeEixos = tipoVeiculoCarreta3.QuantidadeEixos.Value.ToString();
                    }
                }

                if (BLL.Veiculo.VeiculoRodadoDuplo(this.pelvivioConnection, pPef.PlacaCarreta3))
                {
                    dadosVeiculoCarreta3.TipoRodagem = TipoRodagemType.D;
                }
                else
                {
                    dadosVeiculoCarreta3.TipoRodagem = TipoRodagemType.S;
                }

                listVeiculos.Add(dadosVeiculoCarreta3);
            }
            #endregion

            return listVeiculos;
        }

        /// <summary>
        /// Returns null when neither withdrawal nor transfer count is above 0, so no tariff element
        /// is sent.
        /// </summary>
        private TarifasCIOTType TarifasCIOT(Types.PEF.PEF pef)
        {
            TarifasCIOTType ret = null;
            if (pef.QtdTransacaoTarifaSaque > 0 || pef.QtdTransacaoTarifaTransferencia > 0)
            {
                ret = new TarifasCIOTType();
                if (pef.QtdTransacaoTarifaSaque > 0)
                {
                    ret.QtdeSaquesObrigatorios = pef.QtdTransacaoTarifaSaque;
                    // A tariff amount is sent only when it is above 0 and the contract's
                    // Integracao equals Integrado. Otherwise only the count goes out. Example: 2
                    // withdrawals costing 10 on an integrated contract send count 2 and value 10.
                    // The same contract without integration sends only count 2.
                    if (pef.ValorTotalTarifaSaque > 0 && pef.Integracao == (int)FormasPagamento.Integrado)
                    {
                        ret.ValorTaxaSaques = pef.ValorTotalTarifaSaque;
                        ret.ValorTaxaSaquesSpecified = true;
                    }
                }

                if (pef.QtdTransacaoTarifaTransferencia > 0)
                {
                    ret.QtdeTransferenciaObrigatorias = pef.QtdTransacaoTarifaTransferencia;
                    if (pef.ValorTotalTarifaTransferencia > 0 && pef.Integracao == (int)FormasPagamento.Integrado)
                    {
                        ret.ValorTaxaTransferencia = pef.ValorTotalTarifaTransferencia;
                        ret.ValorTaxaTransferenciaSpecified = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Same conversion as ProcessarRetornoEncerrarViagem, applied to the agregado closing
        /// reply, so both branches of EncerrarViagem judge success the same way.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoEncerrarContratoAgregado(EncerrarContratoAgregadoRequest pEnvio, EncerrarContratoAgregadoResponse pRetorno)
		    {
			    var retorno = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemPararEmpresas);
			
			    Types.PEF.MensagemRetorno mensagem = new Types.PEF.MensagemRetorno();
                if (pRetorno.RetornoMensagem.Excecao != null)
                {
                    mensagem.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                    mensagem.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
                }
			
			    if (pRetorno.RetornoMensagem.StatusRetorno == 0 )
			    {
				    mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
			    }
			    else
			    {
				    mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
			    }
			    retorno.Mensagens.Add(mensagem);

			    retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, new string[] { "URL Web Service: " + Configuracao.UrlWebService });
                retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, new string[] { "URL Web Service: " + Configuracao.UrlWebService });

                retorno.TagRetorno = null;
			    return retorno;
		    }

        /// <summary>
        /// The agregado closing request holds only the identification, the hidden client id and the
        /// contract number taken from IDViagemAdministradora. No values, taxes or tariffs are sent.
        /// </summary>
        private EncerrarContratoAgregadoRequest GerarXMLEncerrarContratoAgregado(Types.PEF.PEF pPef)
        {
            var request = new EncerrarContratoAgregadoRequest()
            {
                IdentificacaoIntegracao = this.IdentificacaoIntegracao("1.01"),
                IdClienteResponsavelSpecified = false,
                NumeroContrato = pPef.IDViagemAdministradora
            };

            return request;
        }


		#endregion
	}
}
