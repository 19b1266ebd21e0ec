/*
 * Builds an eFrete 2.0 transport-operation request from a PEF record, sends it and passes the
 * result on. AdicionarOperacaoTransporte calls Login first. It then registers the vehicle owners,
 * the vehicles and the driver one at a time, where failures are only logged. Next it turns the PEF
 * into an AdicionarOperacaoTransporteRequest through GerarXmlAdicionarOperacaoTransporte and its
 * party and address helpers, and calls the PefService client. The response is converted by
 * ProcessarRetornoAdicionarOperacaoTransporte, both XML documents are saved, and the result goes
 * to the contract-freight business layer. All these steps read the shared instance fields
 * (connection, group, company, hash, token, configuration, proxy).
 */
using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.efrete2;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using Integracao = DrateVio.Virtual.Services.WS.PEF.efrete2;
using Enums = DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
	public partial class EFrete2 : BaseObject
	{
		#region Fields

		private PelvivioConnection pelvivioConnection;
		private Int32 grupo;
		private Int32 empresa;
		/// <summary>
		/// Sent as the Integrador value of every request built here.
		/// </summary>
		private String efreteHash;
		/// <summary>
		/// When non-empty, it goes into the request and no client certificate is attached. When
		/// empty, the certificate whose serial is in Configuracao is added to the client instead.
		/// </summary>
		private String efretetoken;
		/// <summary>
		/// Supplies the certificate serial and the emission environment. Its UrlWebService is
		/// overwritten with the URL actually called, so that URL can be written into the saved XML.
		/// </summary>
		private ConfiguracaoIntegracaoAdministradora Configuracao;
		/// <summary>
		/// Converted by Network.CreateWebProxy into the proxy of the PefService client.
		/// </summary>
		private ProxySettings proxy;

		#endregion Fields

		#region Methods

		#region Support Methods

		/// <summary>
		/// Writes the request and response XML through FileSystemHelper into a per-day folder for
		/// service PEF, partner EFrete and sub-service pContext. pComplementoNome tells the files
		/// apart; AdicionarOperacaoTransporte passes the PEF sequence number.
		/// </summary>
		private void SaveXml(String pContext, String pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
		{
			using (FileSystemHelper efs = new FileSystemHelper())
			{
				efs.DirectoryStyle = DirectoryStyle.ByDay;
				efs.ServiceName = "PEF";
				efs.PartnerName = "EFrete";
				efs.PartnerServiceName = pContext.ToString();

				efs.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
			}
		}

		#endregion Support Methods

		#region Methods

		/// <summary>
		/// The result starts as success with the PEF group, company and sequence copied in. After a
		/// completed web call it holds code 2, the CIOT number and Enviado. An exception outside
		/// the inner try blocks turns it into ERRO with code 1 and the exception text.
		/// </summary>
		public RetornoWSDrateVio AdicionarOperacaoTransporte(DrateVio.Virtual.Types.PEF.PEF pPef)
		{
			RetornoWSDrateVio Retorno = new RetornoWSDrateVio(true);
			Retorno.GrupoPEF = pPef.Grupo;
			Retorno.EmpresaPEF = pPef.Empresa;
			Retorno.SequenciaPEF = pPef.SequenciaPEF;
			try
			{
				this.Login(pPef.SequenciaPEF, (int)pPef.Administradora);

				#region Obrigatorios

				#region Proprietários

				// Owner registration is best effort: each non-empty owner code (vehicle and three
				// trailers) is sent and an ERRO result is only logged. An exception skips the
				// owners left in this block but does not stop the operation.
				try
				{
					if (!string.IsNullOrEmpty(pPef.ProprietarioVeiculo.Codigo))
					{
						var efretePropr = GravarProprietario(pPef.SequenciaPEF, pPef.ProprietarioVeiculo.Codigo, pPef);
						if (efretePropr.SituacaoEnvio == SituacaoEnvio.ERRO)
						{
							this.pelvivioConnection.WriteLineLog(string.Format("GravarProprietario: {0}, Retorno: {1}", pPef.ProprietarioVeiculo.Codigo, efretePropr.MensagemCompleta), TipoMensagemLog.Erro);
						}
					}

					if (!string.IsNullOrEmpty(pPef.ProprietarioCarreta1.Codigo))
					{
						var efretePropr = GravarProprietario(pPef.SequenciaPEF, pPef.ProprietarioCarreta1.Codigo, pPef);
						if (efretePropr.SituacaoEnvio == SituacaoEnvio.ERRO)
						{
							this.pelvivioConnection.WriteLineLog(string.Format("GravarProprietario: {0}, Retorno: {1}", pPef.ProprietarioCarreta1.Codigo, efretePropr.MensagemCompleta), TipoMensagemLog.Erro);
						}
					}

					if (!string.IsNullOrEmpty(pPef.ProprietarioCarreta2.Codigo))
					{
						var efretePropr = GravarProprietario(pPef.SequenciaPEF, pPef.ProprietarioCarreta2.Codigo, pPef);
						if (efretePropr.SituacaoEnvio == SituacaoEnvio.ERRO)
						{
							this.pelvivioConnection.WriteLineLog(string.Format("GravarProprietario: {0}, Retorno: {1}", pPef.ProprietarioCarreta2.Codigo, efretePropr.MensagemCompleta), TipoMensagemLog.Erro);
						}
					}

					if (!string.IsNullOrEmpty(pPef.ProprietarioCarreta3.Codigo))
					{
						var efretePropr = GravarProprietario(pPef.SequenciaPEF, pPef.ProprietarioCarreta3.Codigo, pPef);
						if (efretePropr.SituacaoEnvio == SituacaoEnvio.ERRO)
						{
							this.pelvivioConnection.WriteLineLog(string.Format("GravarProprietario: {0}, Retorno: {1}", pPef.ProprietarioCarreta3.Codigo, efretePropr.MensagemCompleta), TipoMensagemLog.Erro);
						}
					}
				}
				catch (Exception ex)
				{
					this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
					this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
				}

				#endregion
				#region Veículos
				// Same best-effort rule for the vehicle plate and the three trailer plates. An
				// empty plate is skipped, and an exception ends only this block.
				try
				{
					if (!string.IsNullOrEmpty(pPef.PlacaVeiculo))
					{
						var efreteVeic = GravarVeiculo(pPef.SequenciaPEF, pPef.PlacaVeiculo, pPef);
						if (efreteVeic.SituacaoEnvio == SituacaoEnvio.ERRO)
						{
							this.pelvivioConnection.WriteLineLog(string.Format("GravarVeiculo: {0}, Retorno: {1}", pPef.PlacaVeiculo, efreteVeic.MensagemCompleta), TipoMensagemLog.Erro);
						}
					}

					if (!string.IsNullOrEmpty(pPef.PlacaCarreta1))
					{
						var efreteVeic = GravarVeiculo(pPef.SequenciaPEF, pPef.PlacaCarreta1, pPef);
						if (efreteVeic.SituacaoEnvio == SituacaoEnvio.ERRO)
						{
							this.pelvivioConnection.WriteLineLog(string.Format("GravarVeiculo: {0}, Retorno: {1}", pPef.PlacaCarreta1, efreteVeic.MensagemCompleta), TipoMensagemLog.Erro);
						}
					}

					if (!string.IsNullOrEmpty(pPef.PlacaCarreta2))
					{
						var efreteVeic = GravarVeiculo(pPef.SequenciaPEF, pPef.PlacaCarreta2, pPef);
						if (efreteVeic.SituacaoEnvio == SituacaoEnvio.ERRO)
						{
							this.pelvivioConnection.WriteLineLog(string.Format("GravarVeiculo: {0}, Retorno: {1}", pPef.PlacaCarreta2, efreteVeic.MensagemCompleta), TipoMensagemLog.Erro);
						}
					}

					if (!string.IsNullOrEmpty(pPef.PlacaCarreta3))
					{
						var efreteVeic = GravarVeiculo(pPef.SequenciaPEF, pPef.PlacaCarreta3, pPef);
						if (efreteVeic.SituacaoEnvio == SituacaoEnvio.ERRO)
						{
							this.pelvivioConnection.WriteLineLog(string.Format("GravarVeiculo: {0}, Retorno: {1}", pPef.PlacaCarreta3, efreteVeic.MensagemCompleta), TipoMensagemLog.Erro);
						}
					}
				}
				catch (Exception ex)
				{
					this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
					this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
				}

				#endregion

				// The driver is always sent, with no empty check. An ERRO result or an exception
				// is logged and processing continues.
				try
				{
					//Motorista
					var efreteMot = GravarMotorista(pPef.SequenciaPEF, pPef);
					if (efreteMot.SituacaoEnvio == SituacaoEnvio.ERRO)
					{
						this.pelvivioConnection.WriteLineLog(string.Format("GravarMotorista: {0}, Retorno: {1}", pPef.Motorista.Codigo, efreteMot.MensagemCompleta), TipoMensagemLog.Erro);
					}
				}
				catch (Exception ex)
				{
					this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
					this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
				}

				#endregion

				// The request is built before the client exists, so a validation exception from
				// the builders (RNTRC, CEP, IBGE code) reaches the outer catch before any web call
				// is made.
				var envio = GerarXmlAdicionarOperacaoTransporte(pPef);
				using (PefService client = new PefService())
				{
					// Authentication is either the token inside the request or a client
					// certificate, never both from this code.
					if (String.IsNullOrEmpty(this.efretetoken))
					{
						client.ClientCertificates.Add(DrateVio.Virtual.Util.CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital));
					}

					client.Proxy = Network.CreateWebProxy(this.proxy);
					// The URL depends on the configured emission environment and the
					// RealizarOperacao operation.
					client.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.pelvivioConnection, Enums.Adiministradora._50_EFrete_2_0, this.Configuracao.AmbienteEmissao, Operacao.RealizarOperacao);
                    // Copied so ProcessarRetornoAdicionarOperacaoTransporte can append it to the
                    // serialized request and response.
                    Configuracao.UrlWebService = client.Url;
                    // Timeout is in milliseconds: 300 * 1000 = 300000, five minutes.
                    client.Timeout = 300 * 1000;
					// ServicePointManager.SecurityProtocol is static, so forcing TLS 1.2 here
					// affects every later HTTP request in the process, not only this client.
					System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

					var operacao = client.AdicionarOperacaoTransporte(envio);

					var retorno = ProcessarRetornoAdicionarOperacaoTransporte(envio, operacao);
					
					// The casts throw InvalidCastException if Serializacao.Serialize returned
					// something other than an XmlDocument, and that exception ends in the outer
					// catch.
					SaveXml("AdicionarOperacaoTransporte", pPef.SequenciaPEF.ToString(), (XmlDocument)retorno.ArquivoEnvio, (XmlDocument)retorno.ArquivoRetorno);

					// The response is handed over even when eFrete reported Sucesso false; in that
					// case the failure travels as an ErroProcessamento message.
					BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(this.pelvivioConnection, new ArgumentContainter(this.grupo, this.empresa, pPef.SequenciaPEF), TipoProcessamento.Avulso, retorno, true);

					// Descriptions are appended with no separator, so several messages run
					// together in one string.
					retorno.Mensagens.ForEach(x =>
					{
						Retorno.MensagemCompleta += x.Descricao;
					});

                    // Enviado and code 2 are set whenever the web call returned, whether or not
                    // eFrete accepted the operation. Acceptance shows only in the messages and in
                    // NumeroCIOT.
                    Retorno.CodigoSituacaoDrateVio = 2; // Processado OK pela administradora
					Retorno.NumeroCIOT = retorno.NumeroCIOT;
					Retorno.SituacaoEnvio = SituacaoEnvio.Enviado;
				}

			}
			catch (Exception ex)
			{
				// Any exception after Login ends here, so the caller gets SituacaoEnvio.ERRO with
				// the exception text.
				Retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
				Retorno.CodigoSituacaoDrateVio = 1; // Erro
				Retorno.MensagemCompleta = ex.Message;
                // Besides the connection log, the error text is also written to the console.
                Console.WriteLine("Situacao Dratevio:");
				Console.WriteLine(Retorno.MensagemCompleta);

				this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
				this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
			}


			return Retorno;
		}
		
		/// <summary>
		/// Maps the PEF onto the request. Agregado (TAC_Agregado) trips get identification, end
		/// date, parties, vehicles and observations only. Start date, packaging, cargo nature,
		/// weight, Viagens, Impostos, Pagamentos, Destinatario, TomadorServico and fee totals are
		/// filled only for standard trips.
		/// </summary>
		private AdicionarOperacaoTransporteRequest GerarXmlAdicionarOperacaoTransporte(DrateVio.Virtual.Types.PEF.PEF pef)
		{
			AdicionarOperacaoTransporteRequest Xml = new AdicionarOperacaoTransporteRequest();

			if (pef.Agregado)
			{
				Xml.TipoViagem = DrateVio.Virtual.Services.WS.PEF.efrete2.TipoViagem.TAC_Agregado;
			}
			else
			{
				Xml.TipoViagem = DrateVio.Virtual.Services.WS.PEF.efrete2.TipoViagem.Padrao;
			}

			if (!String.IsNullOrEmpty(this.efretetoken))
			{
				Xml.Token = this.efretetoken; 
			}

			Xml.Integrador = efreteHash; 
			// Protocol version number expected by the service; fixed at 5 for every request.
			Xml.Versao = 5; // versao 5 131115

			// Only the value 1 enables free emission; any other value, including 0, sends false.
			if (pef.EfreteEmissaoGratuita == 1)
			{
				Xml.EmissaoGratuita = true;   // Gerar etiqueta de emissão gratuíta (default false)
			}
			else
			{
				Xml.EmissaoGratuita = false;
			}

			Xml.BloquearNaoEquiparado = (pef.BloquearNaoEquiparado == 1);  // Bloquear viagens a credenciados que não tenham firmado parceria com a indústria ou CNPJ (default false) 
			// Convert.ToInt64 throws FormatException on a CNPJ with punctuation or letters, and
			// turns null into 0.
			Xml.MatrizCNPJ = Convert.ToInt64(pef.CnpjFilialMatriz);  // CNPJ Matriz - assim o eFrete já sabe para qual bucket de pagamento entregar as informações.
			
			// FilialCNPJ stays unset when the contracting branch is the head office itself.
			if (pef.CnpjFilialContratante != pef.CnpjFilialMatriz)
			{
				Xml.FilialCNPJ = Convert.ToInt64(pef.CnpjFilialContratante); // CNPJ Filial - assim o eFrete já sabe para qual bucket de pagamento entregar as informações.
			}

			Xml.IdOperacaoCliente = pef.SequenciaPEF.ToString(); // Chave da Viagem no sistema  (id único dentro da base do cliente)

			// For agregado trips no start date is sent. For standard trips one is sent only when
			// DtPrevisaoSaida has a value.
			if (!pef.Agregado)
			{
				if (pef.DtPrevisaoSaida != null)
				{
					Xml.DataInicioViagem = (DateTime)pef.DtPrevisaoSaida; // Data de Inicio da Viagem (Pode ser maior que data do dia, para viagens programadas. Se passar nulo será utilizado a data de hoje.)
				}
			}
			
			if (pef.DtPrevisaoChegada != null)
			{
				Xml.DataFimViagem = (DateTime)pef.DtPrevisaoChegada; // Data Fim Viagem
			}
			
			// Anonymous types compare by value, so Distinct yields one entry per distinct
			// NaturezaMercadoria code among the documents.
			var naturezas = pef.Documentos.Select(doc => new { doc.NaturezaMercadoria }).Distinct(); 

			if (!pef.Agregado)
			{ 
				Xml.TipoEmbalagem = Virtual.OpenAccess.EnumHelper.EnumValueOf<DrateVio.Virtual.Services.WS.PEF.efrete2.TipoEmbalagem>(pef.tipoembalagemefrete);
			}

			if (!pef.Agregado)
			{
				// A single distinct nature is sent as is; none or several fall back to "0001".
				// Example: documents with "1001" and "1001" give 1001, while "1001" and "2002"
				// give "0001", which Convert.ToInt32 turns into 1.
				var natureza = naturezas == null || !naturezas.Any() || naturezas.Count() > 1
					? "0001"
					: naturezas.FirstOrDefault().NaturezaMercadoria;

				// A single nature that is null or empty leaves CodigoNCMNaturezaCarga unset.
				if (!string.IsNullOrEmpty(natureza))
				{
					Xml.CodigoNCMNaturezaCarga = Convert.ToInt32(natureza);
				}

				Xml.PesoCarga = pef.PesoTotalCarga; // Insere Peso Carga baseado na soma do total dos pesos brutos de todos documentos do PEF.
			}

			// Document key shared by the Viagens and Pagamentos builders.
			string idDocumentoViagem = "";

			DUV manifesto = pef.Manifestos.FirstOrDefault();

			// With EnviarComposicaoAdministradora equal to 1, the key always comes from the first
			// manifest. Otherwise MontarDocumentoViagem is tried first, and the manifest is used
			// only when it returns null or empty.
			if (pef.EnviarComposicaoAdministradora == 1)
			{
                if (manifesto.TipoDocumento == DrateVio.Virtual.Types.Enums.TipoDocumento.ManifestoEletronico)
                {
                   // Electronic manifest key has seven parts: group 1, company 2, branch 3, unit
                   // 4, differentiator 5, series 6 and number 7 give "1-2-3-4-5-6-7".
                   idDocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", manifesto.Grupo,
                                                                                    manifesto.Empresa,
                                                                                    manifesto.Filial,
                                                                                    manifesto.Unidade,
                                                                                    manifesto.DiferenciadorNumero,
                                                                                    manifesto.Serie,
                                                                                    manifesto.NumeroSequencia);
                }
                else
                {
                    // Any other manifest type uses a five-part key with the literal prefix "201":
                    // group 1, company 2, differentiator 5 and number 7 give "201-1-2-5-7".
                    idDocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}", "201", // Eles não suportam manifesto sendo enviado como 'NFLote'.
                                                                                 manifesto.Grupo,
                                                                                 manifesto.Empresa,
                                                                                 manifesto.DiferenciadorNumero,
                                                                                 manifesto.NumeroSequencia);
                }
			}
			else { 
				idDocumentoViagem = MontarDocumentoViagem(pef);

				if (string.IsNullOrEmpty(idDocumentoViagem))
				{
					if (manifesto.TipoDocumento == DrateVio.Virtual.Types.Enums.TipoDocumento.ManifestoEletronico)
					{
						// Same two key formats as in the composition branch above.
						idDocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", manifesto.Grupo,
																						 manifesto.Empresa,
																						 manifesto.Filial,
																						 manifesto.Unidade,
																						 manifesto.DiferenciadorNumero,
																						 manifesto.Serie,
																						 manifesto.NumeroSequencia);
					}
					else
					{
						idDocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}", "201", // Eles não suportam manifesto sendo enviado como 'NFLote'.
																						 manifesto.Grupo,
																						 manifesto.Empresa,
																						 manifesto.DiferenciadorNumero,
																						 manifesto.NumeroSequencia);
					}
				}
			}

			if (!pef.Agregado)
			{
				Xml.Viagens = Viagens(pef, idDocumentoViagem).ToArray();
			}

			if (!pef.Agregado)
			{
				Xml.Impostos = Impostos(pef);
			}

			if (!pef.Agregado)
			{
				// A null result leaves Pagamentos unset instead of sending an empty array.
				var pagamentos = Pagamentos(pef, idDocumentoViagem);
				if (pagamentos != null)
					Xml.Pagamentos = pagamentos.ToArray();
			}

			Xml.Contratante = Contratante(pef);
			Xml.Contratado = Contratado(pef);
			Xml.Motorista = Motorista(pef);
			Xml.Subcontratante = Subcontratante(pef);
			Xml.Consignatario = Consignatario(pef);

			if (!pef.Agregado)
			{
				Xml.Destinatario = Destinatario(pef);
			}

			if (!pef.Agregado)
			{
				Xml.TomadorServico = TomadorServico(pef);
			}

			Xml.Veiculos = Veiculos(pef).ToArray();
			// Observations to the carrier are always sent as null; only observations to the
			// accredited party are built.
			Xml.ObservacoesAoTransportador = null;

			// A null result leaves ObservacoesAoCredenciado unset.
			var observacoes = ObservacoesAoCredenciado(pef);
			if (observacoes != null)
				Xml.ObservacoesAoCredenciado = observacoes.ToArray();

			if (!pef.Agregado)
			{
				// Withdrawal fees are sent only when their total is positive, and count and value
				// always go together; a zero total leaves both unset.
				if (pef.ValorTotalTarifaSaque > 0)
				{
					Xml.QuantidadeSaques = pef.QtdTransacaoTarifaSaque; // Quantidade de Saques (isento quando nulo)
					Xml.ValorSaques = pef.ValorTotalTarifaSaque; // Total das tarifas dos saques (isento quando nulo)
				}

				// Same rule for transfer fees: both fields only when the total is above zero.
				if (pef.ValorTotalTarifaTransferencia > 0)
				{
					Xml.QuantidadeTransferencias = pef.QtdTransacaoTarifaTransferencia; // Quantidade de Transferências (isento quando nulo)
					Xml.ValorTransferencias = pef.ValorTotalTarifaTransferencia; // Total das tarifas de transferências (isento quando nulo)
				}
			}

			return Xml;
		}

		/// <summary>
		/// Maps the response into one MensagemRetorno. Sucesso picks informative or
		/// processing-error type, and code and text come from Excecao through null-conditional
		/// access, so a missing Excecao gives null code and description. The CIOT number fills both
		/// CIOT fields. Request and response are serialized with the certificate serial and URL
		/// appended as extra lines.
		/// </summary>
		private RetornoWSAdministradora ProcessarRetornoAdicionarOperacaoTransporte(AdicionarOperacaoTransporteRequest envio, AdicionarOperacaoTransporteResponse retorno)
		{
			RetornoWSAdministradora Retorno = new RetornoWSAdministradora(Enums.Adiministradora._50_EFrete_2_0);

			MensagemRetorno mensagemRetorno = new MensagemRetorno();
			mensagemRetorno.CodigoErroAdministradora = retorno.Excecao?.Codigo;
			mensagemRetorno.Descricao = retorno.Excecao?.Mensagem;

			if (retorno.Sucesso)
			{
				mensagemRetorno.Tipo = TipoMensagemRetorno.MensagemInformativa;
			}
			else
			{
				mensagemRetorno.Tipo = TipoMensagemRetorno.ErroProcessamento;
			}

			Retorno.Mensagens.Add(mensagemRetorno);

			Retorno.NumeroCIOT = retorno.CodigoIdentificacaoOperacao;
			Retorno.NumeroCIOTAdministradoraPef = retorno.CodigoIdentificacaoOperacao;

			var extraInfo = new string[] { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital,
																			"URL Web Service: " + this.Configuracao.UrlWebService};

			Retorno.ArquivoEnvio = Serializacao.Serialize(envio, extraInfo);
            Retorno.ArquivoRetorno = Serializacao.Serialize(retorno, extraInfo); // Incluindo informações extras

			Retorno.TagRetorno = null;

			return Retorno;
		}

		/// <summary>
		/// Returns null for every PEF, so the request never carries a consignee.
		/// </summary>
		private Consignatario Consignatario(DrateVio.Virtual.Types.PEF.PEF pef)
		{
			Consignatario Xml = new Consignatario();

			return null;
		}

		/// <summary>
		/// CPF or CNPJ comes from Contratado.Codigo. Any failure converting the RNTRC is replaced
		/// by an exception whose message includes the value when one exists. Convert.ToInt64 maps
		/// null to 0 without throwing, while an empty string throws and gets the message without a
		/// value.
		/// </summary>
		private Contratado Contratado(DrateVio.Virtual.Types.PEF.PEF pef)
		{
			Contratado Xml = new Contratado();

			Xml.CpfOuCnpj = Convert.ToInt64(pef.Contratado.Codigo);

			try
			{
				Xml.RNTRC = Convert.ToInt64(pef.Contratado.NumeroRntrc);
			}
			catch (Exception ex)
			{
				if (!String.IsNullOrEmpty(pef.Contratado.NumeroRntrc))
				{
					throw new Exception("RNTRC do Contratado: " + pef.Contratado.NumeroRntrc + " - está em um formato inválido.");
				}
				else
				{
					throw new Exception("RNTRC do Contratado está em um formato inválido.");
				}
			}

			return Xml;
		}

		/// <summary>
		/// CpfOuCnpj always comes from the contracting branch CNPJ, not from Contratante.Codigo.
		/// RNTRC, name, email, address and payment responsibility are filled only when
		/// Contratante.Codigo is non-empty; otherwise only the document number is sent.
		/// </summary>
		private Contratante Contratante(DrateVio.Virtual.Types.PEF.PEF pef)
		{
			Contratante Xml = new Contratante();

			Xml.CpfOuCnpj = Convert.ToInt64(pef.CnpjFilialContratante);

			if (!String.IsNullOrEmpty(pef.Contratante.Codigo))
			{
				try
				{
					// Same RNTRC conversion rule as in Contratado: null becomes 0, while an empty
					// or non-numeric value ends in an exception with a message naming the
					// Contratante.
					Xml.RNTRC = Convert.ToInt64(pef.Contratante.NumeroRntrc);
				}
				catch (Exception ex)
				{
					if (!String.IsNullOrEmpty(pef.Contratante.NumeroRntrc))
					{
						throw new Exception("RNTRC do Contratante: " + pef.Contratante.NumeroRntrc + " - está em um formato inválido.");
					}
					else
					{
						throw new Exception("RNTRC do Contratante está em um formato inválido.");
					}
				}

				Xml.NomeOuRazaoSocial = pef.Contratante.RazaoSocial;

				if (!String.IsNullOrEmpty(pef.Contratante.Email))
					Xml.EMail = pef.Contratante.Email;

				// Can throw when the CEP or the IBGE municipality code is missing, which aborts
				// the whole request build.
				Xml.Endereco = EnderecoContratante(pef);

				// Phones are always sent as null for the contracting party.
				Xml.Telefones = null;

				// The contracting party is marked responsible for payment, while Destinatario
				// sends false.
				Xml.ResponsavelPeloPagamento = true;
			}
			return Xml;
		}

		/// <summary>
		/// A null house number becomes "S/N". A null CEP throws before the city lookup. The
		/// municipality code comes from Cidade_Parametro looked up by country, state and city, and
		/// a city without an IBGE code throws. Complemento is set only when non-empty.
		/// </summary>
		private DrateVio.Virtual.Services.WS.PEF.efrete2.Endereco EnderecoContratante(DrateVio.Virtual.Types.PEF.PEF pef)
		{
			DrateVio.Virtual.Services.WS.PEF.efrete2.Endereco endereco = new DrateVio.Virtual.Services.WS.PEF.efrete2.Endereco();

			endereco.Bairro = pef.Contratante.Bairro;
			endereco.Rua = pef.Contratante.Endereco;
			if (pef.Contratante.Numero == null)
			{
				endereco.Numero = "S/N";
			}
			else
			{
				endereco.Numero = pef.Contratante.Numero.ToString();
			}

			if (pef.Contratante.Cep == null)
				throw new Exception("Não foi possível determinar o CEP do Contratante.");

			endereco.CEP = string.Format(pef.Contratante.Cep.ToString().LPad(8, '0'), "{0:0000-000");

			Cidade_Parametro cidade = new DrateVio.Virtual.BLL.Cidade_Parametro(this.pelvivioConnection).Select(pef.Contratante.Pais, pef.Contratante.Uf, pef.Contratante.Cidade);
			if (!cidade.CodigoIBGE.HasValue)
				throw new Exception("Não foi possível determinar o código do IBGE do município do Contratante.");

			endereco.CodigoMunicipio = cidade.CodigoIBGE.Value;
			if (!String.IsNullOrEmpty(pef.Contratante.Complemento))
				endereco.Complemento = pef.Contratante.Complemento;

			return endereco;
		}

		/// <summary>
		/// O campo destinatário da viagem não é mais obrigatório desde Jul/2014, Item 10.4.2 da versão 3.5 do documento de integração, 
		/// passando para obrigatório no envio de Ordem de Serviço. Cabe a integradora gerenciar esse campo.
		/// </summary>
		/// <param name="pef"></param>
		/// <returns></returns>
		private Destinatario Destinatario(DrateVio.Virtual.Types.PEF.PEF pef)
		{
			// Stays null, so no recipient is sent, unless Destinatario.Codigo is non-empty.
			Destinatario Xml = null;

			if (!String.IsNullOrEmpty(pef.Destinatario.Codigo))
			{
				Xml = new Destinatario();
				// Same Convert.ToInt64 rule as the other parties: non-numeric codes throw
				// FormatException.
				Xml.CpfOuCnpj = Convert.ToInt64(pef.Destinatario.Codigo);
				Xml.NomeOuRazaoSocial = pef.Destinatario.RazaoSocial;

				Xml.ResponsavelPeloPagamento = false;

				if (!String.IsNullOrEmpty(pef.Destinatario.Email))
					Xml.EMail = pef.Destinatario.Email;

				// Throws on a missing CEP or IBGE code, as for the Contratante.
				Xml.Endereco = EnderecoDestinatario(pef);

				Xml.Telefones = TelefonesDestinatario(pef);
			}
			return Xml;
		}

		/// <summary>
		/// Same rules as EnderecoContratante, applied to the Destinatario data: "S/N" for a null
		/// number, exceptions for a null CEP or a city without an IBGE code, and Complemento only
		/// when non-empty.
		/// </summary>
		private DrateVio.Virtual.Services.WS.PEF.efrete2.Endereco EnderecoDestinatario(DrateVio.Virtual.Types.PEF.PEF pef)
		{
			DrateVio.Virtual.Services.WS.PEF.efrete2.Endereco Endereco = new DrateVio.Virtual.Services.WS.PEF.efrete2.Endereco();

			Endereco.Bairro = pef.Destinatario.Bairro;
			Endereco.Rua = pef.Destinatario.Endereco;
			if (pef.Destinatario.Numero == null)
			{
				Endereco.Numero = "S/N";
			}
			else
			{
				Endereco.Numero = pef.Destinatario.Numero.ToString();
			}

			if (pef.Destinatario.Cep == null)
				throw new Exception("Não foi possível determinar o CEP do destinatário.");

			Endereco.CEP = string.Format(pef.Destinatario.Cep.ToString().LPad(8, '0'), "{0:0000-000");

			Cidade_Parametro cidade = new DrateVio.Virtual.BLL.Cidade_Parametro(this.pelvivioConnection).Select(pef.Destinatario.Pais, pef.Destinatario.Uf, pef.Destinatario.Cidade);
			if (!cidade.CodigoIBGE.HasValue)
				throw new Exception("Não foi possível determinar o código do IBGE do município do destinatário.");

			Endereco.CodigoMunicipio = cidade.CodigoIBGE.Value;
			if (!String.IsNullOrEmpty(pef.Destinatario.Complemento))
				Endereco.Complemento = pef.Destinatario.Complemento;

			return Endereco;
		}
		#endregion

		#endregion Methods
	}
}
