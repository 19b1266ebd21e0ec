/*
 * Polls the tax authority web service for the outcome of a submitted NF-e batch and applies the
 * answer locally. The constructor sets the document type and the send and return services on the
 * base class, then hooks two handlers. The transmit handler picks a web service client from the
 * project version, state code and contingency settings, posts the request XML and stores the reply
 * on the event args. The processing handler passes that reply to the Retorno business object
 * inside a database transaction. Rejections raised during processing arrive at
 * bllRetorno_DocumentoRejeitado, which either re-queries document status or voids the lot or
 * document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Xml;

using DrateVio.Virtual.Services.WS.NFe.RetAutorizacao4;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.BLL.DrateVioVirtual2.NFe;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.NFe {
	public class ConsultaRecibo : ConsultaReciboBase {
		public ConsultaRecibo (DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao) : base (pConexao) {
			// TipoDocumento and the two service identifiers are set on the base before the
			// handlers are wired.
			base.TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento.NFe;

			base.ServicoEnvio = ServicoDocumentoEletronico.NFeAutorizacao;
			base.ServicoRetorno = ServicoDocumentoEletronico.NfeRetAutorizacao;

			// The handlers are attached once per instance, so every use of this object goes
			// through them.
			base.Transmitir += new TransmitirXmlLoteAddHandler (ConsultaRecibo_Transmitir);
			base.ProcessarRetorno += new ProcessarRetornoAddHandler (ConsultaRecibo_ProcessarRetorno);
		}

		#region "Eventos"
		/// <summary>
		/// The client class is chosen by matching VersaoProjeto first, then trying state code and
		/// contingency pairs in order, and the first match wins. For example, state code 35 with
		/// Contingencia 1 and ServicoVirtualContigencia "6" skips the state branches and reaches
		/// the SVCAN client. A version other than "4.00" or "3.10" matches no branch and leaves
		/// e.XmlResposta untouched.
		/// </summary>
		private void ConsultaRecibo_Transmitir(TransmitirLoteSefazEventArgs e) {
			if (e.Configuracoes.VersaoProjeto == "4.00") {
				// Every 4.00 branch follows the same steps. It attaches the certificate from the
				// event, points the client at the configured URL, forces TLS 1.2 and applies the
				// configured proxy. It then reparses the returned node's OuterXml into a fresh
				// XmlDocument.
				if (e.Configuracoes.CodigoIBGEEstado == 35 && e.Configuracoes.Contingencia == 2) {
					using (DrateVio.Virtual.Services.WS.NFe.RetAutorizacao4.SP.NFeRetAutorizacao4 oNfeRetAutorizacao = new Virtual.Services.WS.NFe.RetAutorizacao4.SP.NFeRetAutorizacao4())
					{
						oNfeRetAutorizacao.ClientCertificates.Add(e.Certificado);
						oNfeRetAutorizacao.Url = e.Configuracoes.UrlWebService;
						// ServicePointManager.SecurityProtocol is process-wide, so this assignment
						// also affects later connections the process opens, not just this client.
						System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
						oNfeRetAutorizacao.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
						XmlDocument xmlRetorno = new XmlDocument();
						// Reparsing through OuterXml gives the event args an XmlDocument separate
						// from the node returned by the SOAP client.
						xmlRetorno.LoadXml(oNfeRetAutorizacao.nfeRetAutorizacaoLote(e.XmlEnvio).OuterXml);

						e.XmlResposta = xmlRetorno;
					}
				}
				else if (e.Configuracoes.CodigoIBGEEstado == 50 && e.Configuracoes.Contingencia == 2) {
                    using (DrateVio.Virtual.Services.WS.NFe.RetAutorizacao4.MS.NFeRetAutorizacao4 oNfeRetAutorizacao = new Virtual.Services.WS.NFe.RetAutorizacao4.MS.NFeRetAutorizacao4())
                    {
                        oNfeRetAutorizacao.ClientCertificates.Add(e.Certificado);
                        oNfeRetAutorizacao.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        oNfeRetAutorizacao.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        DrateVio.Virtual.Services.WS.NFe.RetAutorizacao4.MS.nfeDadosMsg dadosMsg = new DrateVio.Virtual.Services.WS.NFe.RetAutorizacao4.MS.nfeDadosMsg();
                        // This client takes its payload wrapped in an nfeDadosMsg whose Any array
                        // holds exactly one node, the request document.
                        dadosMsg.Any = new XmlNode[1];

                        // Only these two exact declaration spellings are removed. A declaration
                        // written any other way, such as with single quotes, stays in the string
                        // passed to LoadXml.
                        var dadosMsgEnviar = e.XmlEnvio.OuterXml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");

                        var xmldoc = new XmlDocument();
                        xmldoc.LoadXml(dadosMsgEnviar);
                        dadosMsg.Any[0] = xmldoc;

                        var resultado = oNfeRetAutorizacao.nfeRetAutorizacaoLote(dadosMsg);

                        XmlDocument xmlRetorno = new XmlDocument();
                        // The reply comes wrapped too, and the first node of resultado.Any is
                        // taken as the answer. If Any is empty, FirstOrDefault returns null and
                        // reading OuterXml throws.
                        xmlRetorno.LoadXml(resultado.Any.FirstOrDefault().OuterXml);

                        e.XmlResposta = xmlRetorno;
                    }
                }
				else if (e.Configuracoes.CodigoIBGEEstado == 52 && e.Configuracoes.Contingencia == 2) {
					using (DrateVio.Virtual.Services.WS.NFe.RetAutorizacao4.GO.NFeRetAutorizacao4 oNfeRetAutorizacao = new Virtual.Services.WS.NFe.RetAutorizacao4.GO.NFeRetAutorizacao4())
					{
						oNfeRetAutorizacao.ClientCertificates.Add(e.Certificado);
						oNfeRetAutorizacao.Url = e.Configuracoes.UrlWebService;
						System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
						oNfeRetAutorizacao.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
						XmlDocument xmlRetorno = new XmlDocument();
						xmlRetorno.LoadXml(oNfeRetAutorizacao.nfeRetAutorizacaoLote(e.XmlEnvio).OuterXml);

						e.XmlResposta = xmlRetorno;
					}
				}
				else if (new List<int> { 15, 21 }.Contains(e.Configuracoes.CodigoIBGEEstado) && e.Configuracoes.Contingencia == 2) {
					using (DrateVio.Virtual.Services.WS.NFe.RetAutorizacao4.SVAN.NFeRetAutorizacao4 oNfeRetAutorizacao = new Virtual.Services.WS.NFe.RetAutorizacao4.SVAN.NFeRetAutorizacao4())
					{
						oNfeRetAutorizacao.ClientCertificates.Add(e.Certificado);
						oNfeRetAutorizacao.Url = e.Configuracoes.UrlWebService;
						System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
						oNfeRetAutorizacao.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
						XmlDocument xmlRetorno = new XmlDocument();
						xmlRetorno.LoadXml(oNfeRetAutorizacao.nfeRetAutorizacaoLote(e.XmlEnvio).OuterXml);

						e.XmlResposta = xmlRetorno;
					}
				}
				else if (e.Configuracoes.Contingencia == 1 && e.Configuracoes.ServicoVirtualContigencia == "6") {
					using (DrateVio.Virtual.Services.WS.NFe.RetAutorizacao4.SVCAN.NFeRetAutorizacao4 oNfeRetAutorizacao = new DrateVio.Virtual.Services.WS.NFe.RetAutorizacao4.SVCAN.NFeRetAutorizacao4())
					{
						oNfeRetAutorizacao.ClientCertificates.Add(e.Certificado);
						oNfeRetAutorizacao.Url = e.Configuracoes.UrlWebService;
						System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
						oNfeRetAutorizacao.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
						XmlDocument xmlRetorno = new XmlDocument();
						xmlRetorno.LoadXml(oNfeRetAutorizacao.nfeRetAutorizacaoLote(e.XmlEnvio).OuterXml);

						e.XmlResposta = xmlRetorno;
					}
				}
				else {
					// Default 4.00 client, used for every version-4.00 combination not matched
					// above.
					using (DrateVio.Virtual.Services.WS.NFe.RetAutorizacao4.NFeRetAutorizacao4 oNfeRetAutorizacao = new DrateVio.Virtual.Services.WS.NFe.RetAutorizacao4.NFeRetAutorizacao4())
					{
						oNfeRetAutorizacao.ClientCertificates.Add(e.Certificado);
						oNfeRetAutorizacao.Url = e.Configuracoes.UrlWebService;
						System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
						oNfeRetAutorizacao.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
						XmlDocument xmlRetorno = new XmlDocument();
						xmlRetorno.LoadXml(oNfeRetAutorizacao.nfeRetAutorizacaoLote(e.XmlEnvio).OuterXml);

						e.XmlResposta = xmlRetorno;
					}
				}
			}
			else if (e.Configuracoes.VersaoProjeto == "3.10")
			{
                // Only state code 41 in contingency mode 2 uses the separate client, and every
                // other 3.10 case uses the general one.
                if (e.Configuracoes.CodigoIBGEEstado == 41 && e.Configuracoes.Contingencia == 2)
                {
                    using (var oNfeRetAutorizacao = new DrateVio.Virtual.Services.WS.NFe.RetAutorizacao.PR.NfeRetAutorizacao3())
                    {
                        var versao = new DrateVio.Virtual.Services.WS.NFe.RetAutorizacao.PR.nfeCabecMsg
                        {
                            cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                            versaoDados = e.Configuracoes.Versao
                        };

                        oNfeRetAutorizacao.ClientCertificates.Add(e.Certificado);
                        oNfeRetAutorizacao.nfeCabecMsgValue = versao;
                        oNfeRetAutorizacao.Url = e.Configuracoes.UrlWebService;
                        oNfeRetAutorizacao.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                        XmlDocument xmlRetorno = new XmlDocument();
                        // This client's operation is nfeRetAutorizacao, whereas the general 3.10
                        // client below calls nfeRetAutorizacaoLote.
                        xmlRetorno.LoadXml(oNfeRetAutorizacao.nfeRetAutorizacao(e.XmlEnvio).OuterXml);

                        e.XmlResposta = xmlRetorno;
                    }
                }
                else
                {
                    using (var oNfeRetAutorizacao = new DrateVio.Virtual.Services.WS.NFe.RetAutorizacao.NfeRetAutorizacao())
                    {
                        var versao = new DrateVio.Virtual.Services.WS.NFe.RetAutorizacao.nfeCabecMsg
                        {
                            cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                            versaoDados = e.Configuracoes.Versao
                        };

                        oNfeRetAutorizacao.ClientCertificates.Add(e.Certificado);
                        oNfeRetAutorizacao.nfeCabecMsgValue = versao;
                        oNfeRetAutorizacao.Url = e.Configuracoes.UrlWebService;
                        oNfeRetAutorizacao.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                        XmlDocument xmlRetorno = new XmlDocument();
                        xmlRetorno.LoadXml(oNfeRetAutorizacao.nfeRetAutorizacaoLote(e.XmlEnvio).OuterXml);

                        e.XmlResposta = xmlRetorno;
                    }
                }
            }
		}

		/// <summary>
		/// Runs the Retorno business object on the reply inside one transaction. The rejection
		/// handler is attached before ConsultaRecibo runs, so the status queries or voiding it
		/// triggers run on the same connection while that transaction is open.
		/// </summary>
		private void ConsultaRecibo_ProcessarRetorno(ProcessarRetornoLoteSefazEventArgs e) {
			try {
				this.Conexao.BeginTransaction();
				using (DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.Retorno bll = new DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.Retorno(this.Conexao, e.Configuracoes)) {
					bll.DocumentoRejeitado += new DrateVio.Virtual.BLL.DrateVioVirtual2.DocumentoEletronicoRejeicaoEventHandler(bllRetorno_DocumentoRejeitado);
					e.RetornoProcessamento = bll.ConsultaRecibo(e.Grupo, e.Empresa, e.Uf, e.NumeroLote, e.XmlResposta);
				}
				// The commit comes only after the Retorno object is disposed, and an exception
				// thrown by the commit also lands in the catch below.
				this.Conexao.CommitTransaction();

				// A positive NumeroReciboEntregaOriginal flags the event for reprocessing, a check
				// made only after a successful commit.
				if (e.RetornoProcessamento.NumeroReciboEntregaOriginal > 0)
					e.Reprocessar = true;
			}
			catch (Exception ex) {
				// On any failure the transaction is rolled back and the message and exception are
				// stored on the result. Rejeitar is then set for the caller to act on.
				this.Conexao.RollbackTransaction();
				e.RetornoProcessamento.SituacaoProcessamento = SituacaoProcessamento.Autorizado;
				e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do CT-e", ex);
				e.Rejeitar = true;
			}
		}

		/// <summary>
		/// Reacts to rejection codes raised by Retorno. Codes 106, 204, 223 and 570 re-query
		/// document status through ConsultaSituacao and mark the event handled, asking to skip the
		/// status update and set the documents back to Pendente with a message. Every other code
		/// goes to voiding unless the lot was issued in contingency.
		/// </summary>
		private void bllRetorno_DocumentoRejeitado(object sender, DocumentoEletronicoRejeicaoEventArgs e) {
			switch (e.CodigoStatus) {
				case 106: //Lote nao localizado - Caso ocorra falar com o Suporte da SEFAZ para liberacao.
					{
						var consultarDocumento = new ConsultaSituacao(this.Conexao, TipoProcessamentoConsulta.Completo);

						// Loads only the ChaveAcesso column for the documents of the rejected lot
						// and queries each key separately. An empty lot issues no queries, but the
						// flags below are still set.
						foreach (DrateVio.Virtual.Types.DocumentoEletronicoLote_Documento loteDocumento in new DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento(this.Conexao).AddColumn(DrateVio.Virtual.Types.Enums.Columns.DocumentoEletronicoLote_Documento.ChaveAcesso).SelectDocumentos(e.Grupo, e.Empresa, e.Uf, e.TipoDocumento, e.NumeroLote)) {
							consultarDocumento.Consultar(loteDocumento.ChaveAcesso, false, 0, 0, 0, 0);
						}

						// The event args carry these four values back to the Retorno object that
						// raised the event.
						e.Handled = true;
						e.CancelarUpdateSituacao = true;
						e.MensagemReprocessamento = "O lote não foi localizado no SEFAZ devido ao prazo limite em que o mesmo fica disponível. O retorno dos documentos foi obtida através da consulta de situação.";
						e.SituacaoReprocessamento = SituacaoProcessamento.Pendente;
					}
					break;
				case 204: //Duplicidade de NF-e
					{
						if (e.CodigoStatus == 204) {
							var reciboRegex = Regex.Match(e.Motivo, @"\[nRec:(?<recibo>\d{15})\]", RegexOptions.IgnoreCase);
							var recibo = reciboRegex.Groups["recibo"].Value;

							// Unlike code 106, only the single document named by e.ChaveAcesso is
							// re-queried.
							var consultarDocumento = new ConsultaSituacao(this.Conexao, TipoProcessamentoConsulta.Completo);
							consultarDocumento.Consultar(e.ChaveAcesso, false, 0, 0, 0, 0);

							e.Handled = true;
							e.CancelarUpdateSituacao = true;
							e.MensagemReprocessamento = "O lote não foi localizado no SEFAZ devido ao prazo limite em que o mesmo fica disponível. O retorno dos documentos foi obtido através da consulta de situação.";
							e.SituacaoReprocessamento = SituacaoProcessamento.Pendente;
						}
					}
					break;
				case 223: //CNPJ transmissor da consulta difere do CNPJ transmissor do lote
					{
						if (e.CodigoStatus == 223) {
							// Same single-document re-query as code 204, with a message naming the
							// CNPJ mismatch.
							var consultarDocumento = new ConsultaSituacao(this.Conexao, TipoProcessamentoConsulta.Completo);
							consultarDocumento.Consultar(e.ChaveAcesso, false, 0, 0, 0, 0);

							e.Handled = true;
							e.CancelarUpdateSituacao = true;
							e.MensagemReprocessamento = "O lote foi rejeitado por CNPJ transmissor da consulta difere do transmissor do lote. O retorno dos documentos foi obtido através da consulta de situação.";
							e.SituacaoReprocessamento = SituacaoProcessamento.Pendente;
						}
					}
					break;
				case 570:
					{
						if (e.CodigoStatus == 570) {
							// Code 570 also takes the single-document path and reuses the
							// lot-not-found message.
							var consultarDocumento = new ConsultaSituacao(this.Conexao, TipoProcessamentoConsulta.Completo);
							consultarDocumento.Consultar(e.ChaveAcesso, false, 0, 0, 0, 0);

							e.Handled = true;
							e.CancelarUpdateSituacao = true;
							e.MensagemReprocessamento = "O lote não foi localizado no SEFAZ devido ao prazo limite em que o mesmo fica disponível. O retorno dos documentos foi obtido através da consulta de situação.";
							e.SituacaoReprocessamento = SituacaoProcessamento.Pendente;
						}
					}
					break;
				default:
					// Lots issued in contingency are left alone. For other lots, LocalRejeicao
					// decides whether the whole lot is voided by lot number or one document is
					// voided by access key, and any other LocalRejeicao value does nothing.
					// Handled is not set on this path.
					if (!DrateVio.Virtual.BLL.DocumentoEletronicoLote.LoteEmissaoContingencia(Conexao, e.Grupo, e.Empresa, e.Uf, e.TipoDocumento, e.NumeroLote)) {
						using (DrateVio.Virtual.Services.DrateVioVirtual2.NFe.Inutilizacao oInutilizacao = new DrateVio.Virtual.Services.DrateVioVirtual2.NFe.Inutilizacao(this.Conexao)) {
							if (e.LocalRejeicao == LocalRejeicao.Lote) {
								oInutilizacao.InutilizarLote(e.Grupo, e.Empresa, e.Uf, e.NumeroLote, e.Motivo);
							}
							else if (e.LocalRejeicao == LocalRejeicao.Documento) {
								oInutilizacao.InutilizarDocumento(e.ChaveAcesso, e.Motivo);
							}
						}
					}
					break;
			}
		}
		#endregion
	}
}
