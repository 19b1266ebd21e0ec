/*
 * Queries a remote SOAP web service for the status of one NF-e and can then record the answer
 * through the Retorno business class. The transmit handler picks a client class from the project
 * version, the state code and the contingency settings. It loads the certificate, URL and proxy
 * into that client, sends e.XmlEnvio, and stores the reply as a new XmlDocument in e.XmlResposta.
 * The return handler reads that reply and, depending on the TipoProcessamento flags fixed at
 * construction, passes it to Retorno inside a transaction on the shared connection. Any exception
 * rolls that transaction back and marks the result rejected.
 */
using DrateVio.Virtual.BLL.DrateVioVirtual2.NFe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.NFe
{
    /// <summary>
    /// NF-e form of ConsultaSituacaoBase: the constructor fixes the document type and the
    /// envio/retorno service pair, and all the work happens in the two event handlers it attaches.
    /// </summary>
    public class ConsultaSituacao : ConsultaSituacaoBase
    {
        #region Constructors

        /// <summary>
        /// Chains to the main constructor with Nenhum; a value always has its own flag, so the
        /// return handler's semFlag test is then true and nothing is persisted.
        /// </summary>
        public ConsultaSituacao(PelvivioConnection pConexao) : this(pConexao, TipoProcessamentoConsulta.Nenhum) { }

        public ConsultaSituacao(PelvivioConnection pConexao, TipoProcessamentoConsulta pTipoProcessamento) : base(pConexao)
        {
            TipoDocumento = TipoDocumento.NFe;
            // Read by ConsultaSituacao_ProcessarRetorno to decide whether the reply is persisted
            // and through which Retorno method.
            TipoProcessamento = pTipoProcessamento;

            ServicoEnvio = ServicoDocumentoEletronico.Consulta_Protocolo_Envio;
            ServicoRetorno = ServicoDocumentoEletronico.Consulta_Protocolo_Retorno;

            // The transmit handler fills e.XmlResposta and the return handler reads it, so the
            // transmit handler must run first for each document.
            Transmitir += ConsultaSituacao_Transmitir;
            ProcessarRetorno += ConsultaSituacao_ProcessarRetorno;
        }

        #endregion

        #region Metodos

        #region Privados

        private void ConsultaSituacao_Transmitir(TransmitirDocumentoSefazEventArgs e)
        {
            // Exact string comparison: any other value, including "4.0" or null, takes the older
            // clients that send an nfeCabecMsg header.
            if (e.Configuracoes.VersaoProjeto == "4.00")
            {
                // In 4.00, a state-specific client is chosen only when Contingencia is 2. For
                // example, state 35 with Contingencia 1 and service "6" skips the SP branch and
                // reaches SVCAN, while state 35 with Contingencia 0 falls to the generic client.
                if (e.Configuracoes.CodigoIBGEEstado == 13 && e.Configuracoes.Contingencia == 2)
                {
                    using (var servico = new WS.NFe.Consulta4.AM.NfeConsulta4Soap())
                    {
                        servico.ClientCertificates.Add(e.Certificado);
                        servico.Url = e.Configuracoes.UrlWebService;
                        // ServicePointManager.SecurityProtocol is process-wide, so forcing TLS 1.2
                        // here also governs connections the process opens later; it is set before
                        // the call below opens the connection.
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        // The client returns an XmlNode, and its OuterXml is parsed into a new
                        // XmlDocument so the return handler gets a standalone document.
                        resposta.LoadXml(servico.nfeConsultaNF(e.XmlEnvio).OuterXml);
                        e.XmlResposta = resposta;
                    }
                }
                else if (e.Configuracoes.CodigoIBGEEstado == 35 && e.Configuracoes.Contingencia == 2)
                {
                    using (var servico = new WS.NFe.Consulta4.SP.NFeConsultaProtocolo4())
                    {
                        servico.ClientCertificates.Add(e.Certificado);
                        servico.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        resposta.LoadXml(servico.nfeConsultaNF(e.XmlEnvio).OuterXml);
                        e.XmlResposta = resposta;
                    }
                }
                else if (e.Configuracoes.CodigoIBGEEstado == 50 && e.Configuracoes.Contingencia == 2)
                {
                    using (var servico = new WS.NFe.Consulta4.MS.NFeConsultaProtocolo4())
                    {
                        servico.ClientCertificates.Add(e.Certificado);
                        servico.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        // The MS client takes its payload wrapped in nfeResultMsg.Any, a
                        // one-element node array, instead of a bare XmlNode.
                        var msg = new WS.NFe.Consulta4.MS.nfeResultMsg();
                        msg.Any = new XmlNode[1];
                        // Removes an XML declaration in either spelling of the encoding name, so
                        // the document placed in Any carries only the message element.
                        string m = e.XmlEnvio.OuterXml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
                        var doc = new XmlDocument();
                        doc.LoadXml(m);
                        msg.Any[0] = doc;

                        var resposta = new XmlDocument();
                        var resposta1 = servico.nfeConsultaNF(msg);
                        // Only the first node in the reply's Any array is kept; if Any is empty,
                        // FirstOrDefault yields null and reading OuterXml throws.
                        resposta.LoadXml(resposta1.Any.FirstOrDefault().OuterXml);
                        e.XmlResposta = resposta;
                    }
                }
                else if (e.Configuracoes.CodigoIBGEEstado == 52 && e.Configuracoes.Contingencia == 2)
                {
                    using (var servico = new WS.NFe.Consulta4.GO.NFeConsultaProtocolo4())
                    {
                        servico.ClientCertificates.Add(e.Certificado);
                        servico.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        resposta.LoadXml(servico.nfeConsultaNF(e.XmlEnvio).OuterXml);
                        e.XmlResposta = resposta;
                    }
                }
                else if (new List<int>() { 15, 21 }.Contains(e.Configuracoes.CodigoIBGEEstado) && e.Configuracoes.Contingencia == 2)
                {
                    using (var servico = new WS.NFe.Consulta4.SVAN.NFeConsultaProtocolo4())
                    {
                        servico.ClientCertificates.Add(e.Certificado);
                        servico.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        resposta.LoadXml(servico.nfeConsultaNF(e.XmlEnvio).OuterXml);
                        e.XmlResposta = resposta;
                    }
                }
                else if (e.Configuracoes.Contingencia == 1 && e.Configuracoes.ServicoVirtualContigencia == "6")
                {
                    using (var servico = new WS.NFe.Consulta4.SVCAN.NFeConsultaProtocolo4())
                    {
                        servico.ClientCertificates.Add(e.Certificado);
                        servico.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        resposta.LoadXml(servico.nfeConsultaNF(e.XmlEnvio).OuterXml);
                        e.XmlResposta = resposta;
                    }
                }
                else
                {
                    using (var servico = new WS.NFe.Consulta4.NFeConsultaProtocolo4())
                    {
                        servico.ClientCertificates.Add(e.Certificado);
                        servico.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        resposta.LoadXml(servico.nfeConsultaNF(e.XmlEnvio).OuterXml);
                        e.XmlResposta = resposta;
                    }
                }
            }
            else
            {
                // In the pre-4.00 path, only states 29 and 41 with Contingencia 2 have their own
                // clients; every other case uses NfeConsulta2.
                if (e.Configuracoes.CodigoIBGEEstado == 29 && e.Configuracoes.Contingencia == 2)
                {
                    using (var servico = new WS.NFe.Consulta.BA.NfeConsulta())
                    {
                        // The header holds the state code as decimal text (41 becomes "41") and
                        // versaoDados from Configuracoes.Versao, which is separate from
                        // VersaoProjeto.
                        var nfeCabecMsg = new WS.NFe.Consulta.BA.nfeCabecMsg()
                        {
                            cUF = ((int)e.Configuracoes.CodigoIBGEEstado).ToString(),
                            versaoDados = e.Configuracoes.Versao
                        };

                        // These branches do not set SecurityProtocol, so they use whatever
                        // ServicePointManager holds at that moment, possibly TLS 1.2 left by an
                        // earlier 4.00 call.
                        servico.ClientCertificates.Add(e.Certificado);
                        servico.nfeCabecMsgValue = nfeCabecMsg;
                        servico.Url = e.Configuracoes.UrlWebService;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        resposta.LoadXml(servico.nfeConsultaNF(e.XmlEnvio).OuterXml);
                        e.XmlResposta = resposta;
                    }
                }
                else if (e.Configuracoes.CodigoIBGEEstado == 41 && e.Configuracoes.Contingencia == 2)
                {
                    using (var servico = new WS.NFe.Consulta.PR.NfeConsulta3())
                    {
                        var nfeCabecMsg = new WS.NFe.Consulta.PR.nfeCabecMsg()
                        {
                            cUF = ((int)e.Configuracoes.CodigoIBGEEstado).ToString(),
                            versaoDados = e.Configuracoes.Versao
                        };

                        servico.ClientCertificates.Add(e.Certificado);
                        servico.nfeCabecMsgValue = nfeCabecMsg;
                        servico.Url = e.Configuracoes.UrlWebService;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        resposta.LoadXml(servico.nfeConsultaNF(e.XmlEnvio).OuterXml);
                        e.XmlResposta = resposta;
                    }
                }
                else
                {
                    using (var servico = new WS.NFe.Consulta.NfeConsulta2())
                    {
                        var nfeCabecMsg = new WS.NFe.Consulta.nfeCabecMsg()
                        {
                            cUF = ((int)e.Configuracoes.CodigoIBGEEstado).ToString(),
                            versaoDados = e.Configuracoes.Versao
                        };

                        servico.ClientCertificates.Add(e.Certificado);
                        servico.nfeCabecMsgValue = nfeCabecMsg;
                        servico.Url = e.Configuracoes.UrlWebService;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        // The generic pre-4.00 client exposes nfeConsultaNF2 rather than
                        // nfeConsultaNF.
                        resposta.LoadXml(servico.nfeConsultaNF2(e.XmlEnvio).OuterXml);
                        e.XmlResposta = resposta;
                    }
                }
            }
        }

        private void ConsultaSituacao_ProcessarRetorno(ProcessarRetornoDocumentoSefazEventArgs e)
        {
            try
            {
                // semFlag is true whenever the Nenhum bits are present in TipoProcessamento, and
                // that alone skips all persistence.
                var semFlag = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Nenhum);
                var compDoc = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Documento);
                var compCanc = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Cancelamento);
                var compCce = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Eventos);
                // Completo counts as complete, and so does having all three partial flags. For
                // example, Documento|Cancelamento|Eventos gives compCompleto true, while
                // Documento|Eventos gives only compDoc and compCce.
                var compCompleto = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Completo) || (compDoc && compCanc && compCce);

                // With only Documento or only Cancelamento set, this gate passes and the
                // transaction is opened and committed, but neither Retorno method below is called.
                if (!semFlag && (compCompleto || compDoc || compCanc || compCce))
                {
                    // The transaction starts before Retorno is built on the same connection, so
                    // everything Retorno writes commits or rolls back together.
                    Conexao.BeginTransaction();

                    //Processa retorno
                    using (Retorno bRetorno = new Retorno(Conexao, (IConfiguracao)e.Configuracoes))
                    {
                        // The as-cast gives null for any other document type, and the first
                        // property access then throws into the catch below, which rolls back.
                        var documentoEletronico = e.DocumentoEletronico as DocumentoEletronicoGenerico;

                        // The complete mode takes priority: with compCompleto true, the
                        // events-only call below is never reached.
                        if (compCompleto)
                        {
                            e.RetornoProcessamento = bRetorno.ConsultaSituacao(documentoEletronico.Grupo,
                                                                               documentoEletronico.Empresa,
                                                                               documentoEletronico.Filial,
                                                                               documentoEletronico.Unidade,
                                                                               documentoEletronico.CnpjCpfCodigoEmissor,
                                                                               null,
                                                                               documentoEletronico.DiferenciadorNumero,
                                                                               documentoEletronico.Serie,
                                                                               documentoEletronico.NumeroSequencia,
                                                                               e.XmlResposta);
                        }
                        else if (compCce)
                        {
                            // Used when Eventos is set without the full combination, for example
                            // Documento|Eventos or Eventos alone.
                            e.RetornoProcessamento = bRetorno.SincronizacapEventos(documentoEletronico.Grupo,
                                                                                   documentoEletronico.Empresa,
                                                                                   documentoEletronico.Filial,
                                                                                   documentoEletronico.Unidade,
                                                                                   documentoEletronico.CnpjCpfCodigoEmissor,
                                                                                   null,
                                                                                   documentoEletronico.DiferenciadorNumero,
                                                                                   documentoEletronico.Serie,
                                                                                   documentoEletronico.NumeroSequencia,
                                                                                   e.XmlResposta);
                        }
                    }

                    // Reached only when no exception was thrown; the Retorno instance has already
                    // been disposed by this point.
                    Conexao.CommitTransaction();
                }
            }
            catch (Exception ex)
            {
                // Undoes whatever Retorno wrote in this transaction before the failure is
                // reported.
                Conexao.RollbackTransaction();

                // Marks the existing RetornoProcessamento as failed, attaching the message and
                // exception, and sets Rejeitar so the event args report the rejection.
                e.RetornoProcessamento.Sucesso = false;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno da consulta de situação do NF-e", ex);
                e.Rejeitar = true;
            }
        }

        #endregion

        #endregion
    }
}
