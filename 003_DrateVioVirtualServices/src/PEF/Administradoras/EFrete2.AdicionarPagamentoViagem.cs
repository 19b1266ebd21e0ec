/*
 * Sends two follow-up operations for an existing freight payment contract (a PEF) to the e-Frete
 * PefService web service: adding payment installments and adding trips. Each public method calls
 * Login, builds a request from the PEF, sets up the client, calls the service, turns the reply
 * into a RetornoWSAdministradora, stores the sent and received XML, and copies the outcome into a
 * RetornoWSDrateVio. The request builders and the client setup read class fields such as
 * efretetoken, efreteHash, proxy and pelvivioConnection. Any exception in the call path is caught
 * and returned as an ERRO result, so neither public method throws to its caller.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.Services.WS.PEF.efrete2;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using DrateVio.Virtual.Util.Structs;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
	public partial class EFrete2 : OpenAccess.BaseObject
	{

		#region Funções (Public)

		#region Adicionar Pagamento

		/// <summary>
		/// Returns EmProcessamento when the service reports Sucesso and ERRO when it does not. Any
		/// exception gives ERRO with the Falha_Aplicação code and the exception message, and is
		/// logged.
		/// </summary>
		public RetornoWSDrateVio AdicionarPagamento(Types.PEF.PEF pPef)
		{
			RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true);
			retornoWSDrateVio.GrupoPEF = pPef.Grupo;
			retornoWSDrateVio.EmpresaPEF = pPef.Empresa;
			retornoWSDrateVio.SequenciaPEF = pPef.SequenciaPEF;
			retornoWSDrateVio.Sucesso = true;

			try
			{
				// Called before the request is built and before the token check below, and both of
				// those read efretetoken.
				Login(pPef.SequenciaPEF, (int)pPef.Administradora);

				AdicionarPagamentoRequest tRequest = GerarXmlAdicionarPagamento(pPef);

				using (var client = new PefService())
				{
					// With no token the client authenticates with the certificate whose serial is
					// configured. With a token, the token goes in the request body instead,
					// because the request builders set Token only when it is not empty.
					if (String.IsNullOrEmpty(efretetoken))
						client.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));

					client.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
					client.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Types.PEF.Enums.Adiministradora.EFrete, Configuracao.AmbienteEmissao, Types.PEF.Enums.Operacao.AdicionarPagamento);
					// Must be set before ProcessarRetornoAdicionarPagamento runs, because that
					// method writes Configuracao.UrlWebService into the header items of the saved
					// XML.
					Configuracao.UrlWebService = client.Url;
					// The timeout is in milliseconds, so 300000 is five minutes. The
					// SecurityProtocol line below changes a process-wide setting, which affects
					// every later connection and not only this client.
					client.Timeout = 300000;
					System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

					AdicionarPagamentoResponse tResponse = client.AdicionarPagamento(tRequest);

					// Sucesso is taken directly from the service reply, before its messages are
					// processed.
					retornoWSDrateVio.Sucesso = tResponse.Sucesso;

					RetornoWSAdministradora rwsAdm = ProcessarRetornoAdicionarPagamento(tRequest, tResponse);

					// The as casts give null if the serializer returns something other than an
					// XmlDocument.
					SaveXml("AdicionarPagamento", pPef.SequenciaPEF.ToString(), rwsAdm.ArquivoEnvio as XmlDocument, rwsAdm.ArquivoRetorno as XmlDocument);

					try
					{
						// Storing the archive is best-effort: any exception is swallowed, so a
						// storage failure cannot change the result returned to the caller.
						if (rwsAdm.ArquivoRetorno != null)
							PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, rwsAdm.AdministradoraPEF, Types.PEF.Enums.TipoProcessamento.EnvioParcelas, null, rwsAdm.ArquivoEnvio, rwsAdm.ArquivoRetorno, true);
					}
					catch { }

					// Message descriptions are appended to MensagemCompleta with no separator.
					rwsAdm.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });

					if (tResponse.Sucesso)
					{
						retornoWSDrateVio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.EmProcessamento;
					}
					else
					{
						retornoWSDrateVio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.ERRO;
					}
				}
			}
			catch (Exception ex)
			{
				// Overwrites any message gathered earlier with the exception message.
				retornoWSDrateVio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.ERRO;
				retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Types.Enums.PEF.Status_XP15.Falha_Aplicação;
				retornoWSDrateVio.MensagemCompleta = ex.Message;
				retornoWSDrateVio.Sucesso = false;

				Console.WriteLine("Situacao Dratevio:");
				Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

				pelvivioConnection.WriteLineLog(ex.Message, OpenAccess.TipoMensagemLog.Erro);
				pelvivioConnection.WriteLineLog(ex.StackTrace, OpenAccess.TipoMensagemLog.Erro);
			}

			return retornoWSDrateVio;

		}

		/// <summary>
		/// Pagamentos stays unset when the PEF has no parcels, because Pagamentos3 then returns
		/// null rather than an empty list.
		/// </summary>
		private AdicionarPagamentoRequest GerarXmlAdicionarPagamento(Types.PEF.PEF pef)
		{
			AdicionarPagamentoRequest tReturn = new AdicionarPagamentoRequest();

			if (!String.IsNullOrEmpty(efretetoken))
				tReturn.Token = efretetoken;

			tReturn.Integrador = efreteHash;
			tReturn.Versao = 2;

			tReturn.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;

			List<Pagamento3> tPagamentos = Pagamentos3(pef);

			if (tPagamentos != null)
			{
				tReturn.Pagamentos = tPagamentos.ToArray();
			}

			return tReturn;
		}



		/// <summary>
		/// Builds one Pagamento3 per parcel, in the order of pef.Parcelas. The list is created
		/// lazily, so an empty Parcelas gives null.
		/// </summary>
		private List<Pagamento3> Pagamentos3(Types.PEF.PEF pef)
		{
			List<Pagamento3> tReturn = null;

			foreach (Types.PEF.Parcela parcela in pef.Parcelas)
			{
				if (tReturn == null)
					tReturn = new List<Pagamento3>();

				Pagamento3 tItem = new Pagamento3();

				tItem.IdPagamentoCliente = parcela.IDParcelaPEF.ToString();
				tItem.DataDeLiberacao = parcela.DtVencimento;
				tItem.Valor = parcela.Valor;

				// A value of 1 selects bank transfer, and only bank transfer gets
				// InformacoesBancarias further down.
				if (pef.EfreteEmissaoGratuita == 1)
					tItem.TipoPagamento = Services.WS.PEF.efrete2.TipoPagamento.TransferenciaBancaria;
				else
					tItem.TipoPagamento = Services.WS.PEF.efrete2.TipoPagamento.eFRETE;

				// Agregado PEFs always get SemCategoria. Otherwise Quitacao maps to Quitacao,
				// Diferenca maps to Adiantamento, and Net and Brute map to SemCategoria. Any other
				// TipoCalculo leaves Categoria at its default.
				if (pef.Agregado)
				{
					tItem.Categoria = CategoriaPagamento.SemCategoria;
				}
				else
				{
					switch (parcela.TipoCalculo)
					{
						case Types.Enums.TipoCalculo.Quitacao:
							tItem.Categoria = CategoriaPagamento.Quitacao;
							break;
						case Types.Enums.TipoCalculo.Net:
							tItem.Categoria = CategoriaPagamento.SemCategoria;
							break;
						case Types.Enums.TipoCalculo.Diferenca:
							tItem.Categoria = CategoriaPagamento.Adiantamento;
							break;
						case Types.Enums.TipoCalculo.Brute:
							tItem.Categoria = CategoriaPagamento.SemCategoria;
							break;
					}
				}

				// Picks the manifest with the lowest NumeroSequencia; this is recomputed for every
				// parcel but gives the same manifest each time. LINQ Min throws on an empty
				// Manifestos, and the outer catch turns that into ERRO.
				int nManifesto = pef.Manifestos.Min(x => x.NumeroSequencia);
				DUV manifesto = pef.Manifestos.Where(x => x.NumeroSequencia == nManifesto).FirstOrDefault();

				// A DocumentoCarga manifest with Grupo 1, Empresa 2, Filial 3, Unidade 4,
				// DiferenciadorNumero 5, Serie 6 and NumeroSequencia 7 gives "1-2-3-4-5-6-7". Any
				// other type gives the literal "201" followed by Grupo, Empresa,
				// DiferenciadorNumero and NumeroSequencia, for example "201-1-2-5-7".
				if (pef.EnviarComposicaoAdministradora == (int)Types.Enums.PEF.EnviaComponentesGeraCIOT.Sim)
				{
					if (manifesto.TipoDocumento == Types.Enums.TipoDocumento.DocumentoCarga)
					{
						tItem.Documento = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}"
													   , manifesto.Grupo
													   , manifesto.Empresa
													   , manifesto.Filial
													   , manifesto.Unidade
													   , manifesto.DiferenciadorNumero
													   , manifesto.Serie
													   , manifesto.NumeroSequencia);
					}
					else
					{
						tItem.Documento = string.Format("{0}-{1}-{2}-{3}-{4}"
							, "201"
							, manifesto.Grupo
							, manifesto.Empresa
							, manifesto.DiferenciadorNumero
							, manifesto.NumeroSequencia);
					}
				}
				else
				{
					// Uses MontarDocumentoViagem first and falls back to the manifest format above
					// only when that result is null or empty.
					tItem.Documento = this.MontarDocumentoViagem(pef);

					if (String.IsNullOrEmpty(tItem.Documento))
					{
						if (manifesto.TipoDocumento == Types.Enums.TipoDocumento.DocumentoCarga)
						{
							tItem.Documento = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}"
														   , manifesto.Grupo
														   , manifesto.Empresa
														   , manifesto.Filial
														   , manifesto.Unidade
														   , manifesto.DiferenciadorNumero
														   , manifesto.Serie
														   , manifesto.NumeroSequencia);
						}
						else
						{
							tItem.Documento = string.Format("{0}-{1}-{2}-{3}-{4}"
								, "201"
								, manifesto.Grupo
								, manifesto.Empresa
								, manifesto.DiferenciadorNumero
								, manifesto.NumeroSequencia);
						}
					}
				}

				// Bank details are attached only to bank-transfer payments; eFRETE payments leave
				// InformacoesBancarias unset.
				if (tItem.TipoPagamento == Services.WS.PEF.efrete2.TipoPagamento.TransferenciaBancaria)
				{
					tItem.InformacoesBancarias = this.informacoesbancarias(parcela);
				}

				tReturn.Add(tItem);

			}

			return tReturn;

		}




		/// <summary>
		/// Copies the single exception code and message from the response into one message, typed
		/// by Sucesso; when Excecao is null the code and message are left unset.
		/// </summary>
		private RetornoWSAdministradora ProcessarRetornoAdicionarPagamento(AdicionarPagamentoRequest envio, AdicionarPagamentoResponse retorno)
		{
			RetornoWSAdministradora retornoAdm = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.EFrete);

			MensagemRetorno mensagem = new MensagemRetorno();
			if (retorno.Excecao != null)
			{
				mensagem.CodigoErroAdministradora = retorno.Excecao.Codigo;
				mensagem.Descricao = retorno.Excecao.Mensagem;
			}

			if (retorno.Sucesso)
				mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
			else
				mensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;

			retornoAdm.Mensagens.Add(mensagem);

			// Both serialized documents get the same two header items, the certificate serial and
			// the URL, so the stored request and reply record which endpoint and certificate were
			// used.
			string[] itensEnvio = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };

			retornoAdm.ArquivoEnvio = Util.Helpers.Serializacao.Serialize(envio, itensEnvio);
			retornoAdm.ArquivoRetorno = Util.Helpers.Serializacao.Serialize(retorno, itensEnvio);
			retornoAdm.TagRetorno = null;

			return retornoAdm;

		}

		#endregion

		#region Adicionar Viagem

		/// <summary>
		/// Unlike AdicionarPagamento, any call that completes sets SituacaoEnvio to EmProcessamento
		/// whatever tResponse.Sucesso is. Only the Sucesso flag carries the service's verdict.
		/// </summary>
		public RetornoWSDrateVio AdicionarViagem(Types.PEF.PEF pPef)
		{
			RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true);
			retornoWSDrateVio.GrupoPEF = pPef.Grupo;
			retornoWSDrateVio.EmpresaPEF = pPef.Empresa;
			retornoWSDrateVio.SequenciaPEF = pPef.SequenciaPEF;
			retornoWSDrateVio.Sucesso = true;

			try
			{
				if (!pPef.Agregado)
				{
					retornoWSDrateVio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.EmProcessamento;
					retornoWSDrateVio.MensagemCompleta = "CIOT terceiro não possui viagens adicionais.";
				}
				Login(pPef.SequenciaPEF, (int)pPef.Administradora);

				AdicionarViagemRequest tRequest = GerarXmlAdicionarViagem(pPef);

				using (var client = new PefService())
				{
					if (String.IsNullOrEmpty(efretetoken))
						client.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));

					client.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
					client.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Types.PEF.Enums.Adiministradora.EFrete, Configuracao.AmbienteEmissao, Types.PEF.Enums.Operacao.AdicionarPagamento);
					Configuracao.UrlWebService = client.Url;
					client.Timeout = 300000;
					System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

					AdicionarViagemResponse tResponse = client.AdicionarViagem(tRequest);

					retornoWSDrateVio.Sucesso = tResponse.Sucesso;

					RetornoWSAdministradora rwsAdm = ProcessarRetornoAdicionarViagem(tRequest, tResponse);

					try
					{
						// Stored as ReenvioParcela and best-effort as above: any exception is
						// swallowed.
						if (rwsAdm.ArquivoRetorno != null)
							PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, rwsAdm.AdministradoraPEF, Types.PEF.Enums.TipoProcessamento.ReenvioParcela, null, rwsAdm.ArquivoEnvio, rwsAdm.ArquivoRetorno, true);
					}
					catch { }

					SaveXml("AdicionarViagem",pPef.SequenciaPEF.ToString(), rwsAdm.ArquivoEnvio as XmlDocument, rwsAdm.ArquivoRetorno as XmlDocument);

					// Appends to the text set earlier for non-Agregado PEFs, with no separator.
					rwsAdm.Mensagens.ForEach(x => { retornoWSDrateVio.MensagemCompleta += x.Descricao; });

					retornoWSDrateVio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.EmProcessamento;
				}
			}
			catch (Exception ex)
			{
				retornoWSDrateVio.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.ERRO;
				retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Types.Enums.PEF.Status_XP15.Falha_Aplicação;
				retornoWSDrateVio.MensagemCompleta = ex.Message;
				retornoWSDrateVio.Sucesso = false;

				Console.WriteLine("Situacao Dratevio:");
				Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

				pelvivioConnection.WriteLineLog(ex.Message, OpenAccess.TipoMensagemLog.Erro);
				pelvivioConnection.WriteLineLog(ex.StackTrace, OpenAccess.TipoMensagemLog.Erro);
			}

			return retornoWSDrateVio;

		}

		/// <summary>
		/// NaoAdicionarParcialmente is false. Viagens2 always returns a list, possibly empty, so
		/// Viagens is always set.
		/// </summary>
		private AdicionarViagemRequest GerarXmlAdicionarViagem(Types.PEF.PEF pef)
		{
			AdicionarViagemRequest tReturn = new AdicionarViagemRequest();

			if (!String.IsNullOrEmpty(efretetoken))
				tReturn.Token = efretetoken;

			tReturn.Integrador = efreteHash;
			tReturn.Versao = 2;
			tReturn.NaoAdicionarParcialmente = false;

			tReturn.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;

			tReturn.Viagens = Viagens2(pef).ToArray();

			return tReturn;
		}
		#endregion

		/// <summary>
		/// Creates one trip per manifest in ascending NumeroSequencia order. Only the trip for the
		/// lowest-numbered manifest carries money values, and the other trips get zeros from
		/// ViagemValores2, so the totals are sent once.
		/// </summary>
		private List<Viagem2> Viagens2(Types.PEF.PEF pef)
		{

			List<Viagem2> lViagem = new List<Viagem2>();

			// Viagens não devem "acumular" NFs
			int nNumeroManifestoValores = pef.Manifestos.Min(x => x.NumeroSequencia);

			foreach (DUV manifesto in pef.Manifestos.OrderBy(x => x.NumeroSequencia))
			{
				Viagem2 viagem = new Viagem2();

				// Only the first manifest, and only when EnviarComposicaoAdministradora is Nao,
				// uses MontarDocumentoViagem with the manifest-format fallback. Every other
				// manifest always uses the manifest format.
				if (manifesto.NumeroSequencia == pef.Manifestos.Min(x => x.NumeroSequencia) && pef.EnviarComposicaoAdministradora == (int)Types.Enums.PEF.EnviaComponentesGeraCIOT.Nao)
				{
					viagem.DocumentoViagem = this.MontarDocumentoViagem(pef);

					if (String.IsNullOrEmpty(viagem.DocumentoViagem))
					{
						if (manifesto.TipoDocumento == Types.Enums.TipoDocumento.DocumentoCarga)
						{
							viagem.DocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}"
														   , manifesto.Grupo
														   , manifesto.Empresa
														   , manifesto.Filial
														   , manifesto.Unidade
														   , manifesto.DiferenciadorNumero
														   , manifesto.Serie
														   , manifesto.NumeroSequencia);
						}
						else
						{
							viagem.DocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}"
								, "201"
								, manifesto.Grupo
								, manifesto.Empresa
								, manifesto.DiferenciadorNumero
								, manifesto.NumeroSequencia);
						}
					}
				}
				else
				{
					if (manifesto.TipoDocumento == Types.Enums.TipoDocumento.DocumentoCarga)
					{
						viagem.DocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}"
													   , manifesto.Grupo
													   , manifesto.Empresa
													   , manifesto.Filial
													   , manifesto.Unidade
													   , manifesto.DiferenciadorNumero
													   , manifesto.Serie
													   , manifesto.NumeroSequencia);
					}
					else
					{
						viagem.DocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}"
							, "201"
							, manifesto.Grupo
							, manifesto.Empresa
							, manifesto.DiferenciadorNumero
							, manifesto.NumeroSequencia);
					}
				}

				// Origin and destination come from the PEF, so they are the same for every trip.
				// Each is left at its default when the IBGE city code is missing.
				if (pef.EnderecoOrigem.CodigoIbgeCidade.HasValue)
					viagem.CodigoMunicipioOrigem = pef.EnderecoOrigem.CodigoIbgeCidade.Value;

				if (pef.EnderecoDestino.CodigoIbgeCidade.HasValue)
					viagem.CodigoMunicipioDestino = pef.EnderecoDestino.CodigoIbgeCidade.Value;

				viagem.Valores = ViagemValores2(nNumeroManifestoValores, manifesto, pef);

				if (pef.EfreteEmissaoGratuita == 1)
					viagem.TipoPagamento = Services.WS.PEF.efrete2.TipoPagamento.TransferenciaBancaria;
				else
					viagem.TipoPagamento = Services.WS.PEF.efrete2.TipoPagamento.eFRETE;

				List<NotaFiscal2> nf = null;
				// A value of 1 takes cargo documents from DocumentosCarga2, and any other value
				// takes invoices from NotasFiscais2. A null list leaves NotasFiscais unset.
				if (pef.EnviarComposicaoAdministradora == 1)
				{
					nf = DocumentosCarga2(manifesto, pef);
				}
				else
				{
					nf = NotasFiscais2(manifesto, pef);
				}

				if (nf != null)
					viagem.NotasFiscais = nf.ToArray();

				lViagem.Add(viagem);
			}

			return lViagem;
		}
		/// <summary>
		/// Fills real totals only when manif is the manifest chosen by Viagens2, meaning its
		/// NumeroSequencia equals pNumeroManifestoValores. Every other manifest gets all zeros and
		/// null justifications.
		/// </summary>
		private ViagemValores ViagemValores2(int pNumeroManifestoValores, DUV manif, Types.PEF.PEF pef)
		{
			ViagemValores tViagemValores = new ViagemValores();

			if (pNumeroManifestoValores == manif.NumeroSequencia)
			{
				// Example: frete 1000 + INSS 20 + IRRF 15 + SestSenat 10 = 1045. With additional
				// fees of 50 and a diesel fee of 30, the line below gives 1045 + 50 - 30 = 1065.
				tViagemValores.TotalOperacao = pef.ValorTotalFrete + pef.ValorTotalINSS + pef.ValorTotalIRRF + pef.ValorTotalSestSenat;

				//Os valores das taxas são agrupados no Total da Operação, sem descritivo
				decimal tValorTaxasAdicionais = pef.FreteItem.Where(i => i.Tipo == (int)Types.Enums.Classificacao_FreteItem.TaxaAdicional).Sum(i => i.Valor);
				decimal tValorTaxaDiesel = pef.FreteItem.Where(i => i.Tipo == (int)Types.Enums.Classificacao_FreteItem.TaxaDiesel).Sum(i => i.Valor);

				tViagemValores.TotalOperacao = tViagemValores.TotalOperacao + tValorTaxasAdicionais - tValorTaxaDiesel;

				//Calcula o valor de adiantamento

				tViagemValores.TotalDeAdiantamento = pef.Parcelas.Where(x => x.TipoCalculo == Types.Enums.TipoCalculo.Diferenca)
													   .Sum(x => x.Valor);

				// The advance total sums the Diferenca parcels and the settlement total sums the
				// Quitacao parcels. These match the Adiantamento and Quitacao categories given to
				// parcels in Pagamentos3.
				tViagemValores.TotalDeQuitacao = pef.Parcelas.Where(x => x.TipoCalculo == Types.Enums.TipoCalculo.Quitacao)
													.Sum(x => x.Valor);

				// Net and Brute parcels are left out. For example, parcels of Diferenca 300,
				// Quitacao 700 and Net 100 give a TotalViagem of 1000.
				tViagemValores.TotalViagem = tViagemValores.TotalDeAdiantamento + tViagemValores.TotalDeQuitacao;

				// A zero or negative toll total is sent as 0.
				if (pef.ValorTotalPedagio > 0)
					tViagemValores.Pedagio = pef.ValorTotalPedagio;
				else
					tViagemValores.Pedagio = 0;

				// Fuel, other credits, insurance and other debits are always sent as zero, with
				// null justifications.
				tViagemValores.Combustivel = 0;

				tViagemValores.OutrosCreditos = 0;
				tViagemValores.JustificativaOutrosCreditos = null;

				tViagemValores.Seguro = 0;

				tViagemValores.OutrosDebitos = 0;
				tViagemValores.JustificativaOutrosDebitos = null;
			}
			else
			{
				tViagemValores.TotalOperacao = 0;
				tViagemValores.TotalDeAdiantamento = 0;
				tViagemValores.TotalDeQuitacao = 0;
				tViagemValores.TotalViagem = 0;
				tViagemValores.Pedagio = 0;
				tViagemValores.Combustivel = 0;
				tViagemValores.OutrosCreditos = 0;
				tViagemValores.JustificativaOutrosCreditos = null;
				tViagemValores.Seguro = 0;
				tViagemValores.OutrosDebitos = 0;
				tViagemValores.JustificativaOutrosDebitos = null;
			}

			return tViagemValores;
		}

		#endregion
	}
}
