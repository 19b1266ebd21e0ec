/*
 * Sends NF-e events to the Sefaz and records the answer. Enviar looks up the registered event, by
 * sequence or by lot, and chooses the CaquEDICodigo and the send/return service codes from its
 * event type before handing over to the base Enviar; an event that cannot be found is rejected
 * without being transmitted. The transmit handler picks a web service client by project version,
 * IBGE state code and contingency mode, and stores the Sefaz reply in e.XmlResposta. The
 * processing handler passes e.Propriedades and that reply to the BLL Retorno inside a transaction
 * on Conexao. Those chosen codes are instance fields, so each Enviar call overwrites the previous
 * call's values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2.NFe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.Enums;
using Columns = DrateVio.Virtual.Types.Enums.Columns;
using DrateVio.Virtual.Services.WS.NFe.RecepcaoEvento;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Util.Helpers;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.NFe
{
    /// <summary>
    /// Realiza o envio dos eventos das NF-es para a Sefaz
    /// </summary>
    public class RecepcaoEvento : RecepcaoEventoBase
    {
        /// <summary>
        /// These are the defaults for an ordinary event; Enviar overwrites ServicoEnvio and
        /// ServicoRetorno on each call that finds an event, and also sets CaquEDICodigo, which this
        /// constructor leaves alone.
        /// </summary>
        public RecepcaoEvento(PelvivioConnection pConexao)
            : base(pConexao)
        {
            TipoDocumento = Types.Enums.TipoDocumento.NotaFiscalEventosEletronica;
            ServicoEnvio = ServicoDocumentoEletronico.RecepcaoEvento;
            ServicoRetorno = ServicoDocumentoEletronico.RecepcaoEventoRetorno;
            SufixoArquivoEnvio = "-ped-eve";
            SufixoArquivoRetorno = "-env";
            TagAssinar = "evento";
            Transmitir += new TransmitirXmlGenericoAddHandler(Recepcao_Transmitir);
            ProcessarRetorno += new ProcessarRetornoAddHandler(Recepcao_ProcessarRetorno);
        }

        /// <summary>
        /// All setup comes from the single-argument constructor.
        /// </summary>
        public RecepcaoEvento(PelvivioConnection pConexao, string pChaveAcessoWebService) : this(pConexao)
        {
        }

        /// <summary>
        /// Realiza o envio de um Evento de um NF-e.
        /// </summary>
        /// <param name="args">Parâmetros diversos que serão utilizados pelo componente de transmissão para transmitir o XML.</param>
        /// <returns>RetornoDrateVioVirtual2</returns>
        public override RetornoDrateVioVirtual2 Enviar(ArgumentContainter args)
        {
            BLL.DocumentoEletronicoEventoRegistrado eventoRegistrado = new BLL.DocumentoEletronicoEventoRegistrado(Conexao);
            Types.DocumentoEletronicoEventoRegistrado evento = new Types.DocumentoEletronicoEventoRegistrado();

            // Busca o evento a qual vai ser transmitido
            if (args.EventoEspecificado)
            {
                // Requests the DocumentoEletronicoEvento column before selecting, since the type
                // check below reads evento.DocumentoEletronicoEvento.Value.
                eventoRegistrado.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.DocumentoEletronicoEvento);
                // EventoEspecificado takes priority over LoteEspecificado when both are set; the
                // event is selected by its Sequencia.
                evento = eventoRegistrado.Select(args.Evento.Sequencia);
            }
            else if (args.LoteEspecificado)
            {
                eventoRegistrado.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.DocumentoEletronicoEvento);
                // Looks up the event registered under the lot key of group, company, UF and lot
                // number.
                evento = eventoRegistrado.SelectByLote(
                    args.Lote.Grupo,
                    args.Lote.Empresa,
                    args.Lote.UF,
                    args.Lote.NumeroLote);
            }

            // Define o tipo de processamento do evento
            if (evento.HasRow)
            {
                // The stored value is converted to TipoEventoDocumentoEletronico; only EventoBanco
                // takes the bank services, and every other type takes the standard ones.
                if (EnumHelper.EnumValueOf<TipoEventoDocumentoEletronico>(evento.DocumentoEletronicoEvento.Value) == TipoEventoDocumentoEletronico.EventoBanco)
                {
                    CaquEDICodigo = CaquEDICodigo.DocumentoDestinadoRecebidoTodosTomadorCobranca;
                    ServicoEnvio = ServicoDocumentoEletronico.RecepcaoEventoBanco;
                    ServicoRetorno = ServicoDocumentoEletronico.RecepcaoEventoBancoRetorno;
                }
                else
                {
                    // Setting all three fields here matters when an instance is reused, because
                    // after a bank event the next ordinary event would otherwise keep the bank
                    // codes.
                    CaquEDICodigo = CaquEDICodigo.DocumentoDestinadoRecebidoTodos;
                    ServicoEnvio = ServicoDocumentoEletronico.RecepcaoEvento;
                    ServicoRetorno = ServicoDocumentoEletronico.RecepcaoEventoRetorno;
                }
            }
            else
            {
                // Reached whenever HasRow is false: nothing is transmitted and a
                // RejeitadoProcessamento result is built from the args' group, company and
                // document type.
                return new RetornoDrateVioVirtual2
                {
                    Grupo = args.Grupo,
                    Empresa = args.Empresa,
                    TipoDocumento = args.TipoDocumento,
                    SituacaoProcessamento = SituacaoProcessamento.RejeitadoProcessamento,
                    Mensagem = "Não foi possíve identificar o tipo de evento."
                };
            }

            // The base Enviar runs only after the service codes above are set, so it works with
            // the codes for this event's type.
            return base.Enviar(args);
        }

        private void Recepcao_Transmitir(TransmitirXmlSefazEventArgs e)
        {
            // This is an exact string match: only "4.00" takes the per-state clients below, and
            // any other value uses the older client with an explicit nfeCabecMsg header.
            if (e.Configuracoes.VersaoProjeto == "4.00")
            {
                // The checks run top to bottom and the first match wins: codes 23, 29 and 41 share
                // the BA client, 35 takes SP, 50 takes MS and 52 takes GO, whatever the
                // contingency mode.
                if ((new List<int> { 23, 29, 41 }).Contains(e.Configuracoes.CodigoIBGEEstado))
                {
                    using (WS.NFe.RecepcaoEvento4.BA.NFeRecepcaoEvento4 ws =
                        new WS.NFe.RecepcaoEvento4.BA.NFeRecepcaoEvento4())
                    {
                        ws.ClientCertificates.Add(e.Certificado);
                        // The proxy comes from the instance's Configuracao, while the URL comes
                        // from e.Configuracoes.
                        ws.Proxy = Network.CreateWebProxy(Configuracao.Proxy);
                        ws.Url = e.Configuracoes.UrlWebService;
                        // Process-wide TLS 1.2 setting, applied before each 4.00 request.
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        XmlDocument xmlRetorno = new XmlDocument();
                        xmlRetorno.LoadXml(ws.nfeRecepcaoEventoNF(e.XmlEnvio).OuterXml);

                        e.XmlResposta = xmlRetorno;
                    }
                }
                else if (e.Configuracoes.CodigoIBGEEstado == 35)
                {
                    using (WS.NFe.RecepcaoEvento4.SP.NFeRecepcaoEvento4 ws =
                        new WS.NFe.RecepcaoEvento4.SP.NFeRecepcaoEvento4())
                    {
                        ws.ClientCertificates.Add(e.Certificado);
                        ws.Proxy = Network.CreateWebProxy(Configuracao.Proxy);
                        ws.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        XmlDocument xmlRetorno = new XmlDocument();
                        xmlRetorno.LoadXml(ws.nfeRecepcaoEvento(e.XmlEnvio).OuterXml);

                        e.XmlResposta = xmlRetorno;
                    }
                }
                else if (e.Configuracoes.CodigoIBGEEstado == 50)
                {
                    using (WS.NFe.RecepcaoEvento4.MS.NFeRecepcaoEvento4 ws =
                        new WS.NFe.RecepcaoEvento4.MS.NFeRecepcaoEvento4())
                    {
                        ws.ClientCertificates.Add(e.Certificado);
                        ws.Proxy = Network.CreateWebProxy(Configuracao.Proxy);
                        ws.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                        // The MS client takes a wrapper message whose Any array holds the request
                        // as a single XmlNode, instead of taking the document directly.
                        WS.NFe.RecepcaoEvento4.MS.nfeResultMsg req = new WS.NFe.RecepcaoEvento4.MS.nfeResultMsg();
                        req.Any = new System.Xml.XmlNode[1];

                        // MS não aceita <?xml version="1.0" encoding="utf-8"?> XML como string para WS, não suporta a versão do XML e o encode. 
                        string xmlConvertidoEnvio = e.XmlEnvio.OuterXml
                            .Replace(@"<?xml version=""1.0"" encoding=""utf-8""?>", "")
                            .Replace(@"<?xml version=""1.0"" encoding=""UTF-8""?>", "");

                        // Replace is an ordinal, case-sensitive match, so only these two exact
                        // declaration spellings are removed; re-parsing the stripped text gives a
                        // document without a declaration node.
                        XmlDocument xmlDocumento = new XmlDocument();
                        xmlDocumento.LoadXml(xmlConvertidoEnvio);

                        req.Any[0] = xmlDocumento;

                        XmlDocument xmlRetorno = new XmlDocument();
                        WS.NFe.RecepcaoEvento4.MS.nfeResultMsg1 res = ws.nfeRecepcaoEvento(req);

                        // Only the first node of res.Any becomes the response, and any further
                        // nodes are dropped.
                        xmlRetorno.LoadXml(res.Any.FirstOrDefault().OuterXml);

                        e.XmlResposta = xmlRetorno;
                    }
                }
                else if (e.Configuracoes.CodigoIBGEEstado == 52)
                {
                    using (WS.NFe.RecepcaoEvento4.GO.NFeRecepcaoEvento4 ws =
                        new WS.NFe.RecepcaoEvento4.GO.NFeRecepcaoEvento4())
                    {
                        ws.ClientCertificates.Add(e.Certificado);
                        ws.Proxy = Network.CreateWebProxy(Configuracao.Proxy);
                        ws.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        XmlDocument xmlRetorno = new XmlDocument();
                        xmlRetorno.LoadXml(ws.nfeRecepcaoEvento(e.XmlEnvio).OuterXml);

                        e.XmlResposta = xmlRetorno;
                    }
                }
                else if ((new List<int> { 15, 21 }).Contains(e.Configuracoes.CodigoIBGEEstado) &&
                         e.Configuracoes.Contingencia == Contingencia.SVAN)
                {
                    // Reached only for state codes 15 or 21 under Contingencia.SVAN; outside SVAN,
                    // either code falls through to the SCAN check or to the default client.
                    using (WS.NFe.RecepcaoEvento4.SVAN.NFeRecepcaoEvento4 ws =
                        new WS.NFe.RecepcaoEvento4.SVAN.NFeRecepcaoEvento4())
                    {
                        ws.ClientCertificates.Add(e.Certificado);
                        ws.Proxy = Network.CreateWebProxy(Configuracao.Proxy);
                        ws.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        XmlDocument xmlRetorno = new XmlDocument();
                        xmlRetorno.LoadXml(ws.nfeRecepcaoEvento(e.XmlEnvio).OuterXml);

                        e.XmlResposta = xmlRetorno;
                    }
                }
                else if (e.Configuracoes.Contingencia == Contingencia.SCAN && e.Configuracoes.ServicoVirtualContigencia == "6")
                {
                    // This needs SCAN contingency and ServicoVirtualContigencia exactly equal to
                    // the string "6". Code 21 under SCAN with "6" lands here, while code 35 under
                    // SCAN already took the SP client because the state checks come first.
                    using (WS.NFe.RecepcaoEvento4.SVCAN.NFeRecepcaoEvento4 ws = new WS.NFe.RecepcaoEvento4.SVCAN.NFeRecepcaoEvento4())
                    {
                        ws.ClientCertificates.Add(e.Certificado);
                        ws.Proxy = Network.CreateWebProxy(Configuracao.Proxy);
                        ws.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        XmlDocument xmlRetorno = new XmlDocument();
                        xmlRetorno.LoadXml(ws.nfeRecepcaoEvento(e.XmlEnvio).OuterXml);

                        e.XmlResposta = xmlRetorno;
                    }
                }
                else
                {
                    // This is the 4.00 client for any state code and contingency not matched
                    // above.
                    using (WS.NFe.RecepcaoEvento4.NFeRecepcaoEvento4 ws =
                        new WS.NFe.RecepcaoEvento4.NFeRecepcaoEvento4())
                    {
                        ws.ClientCertificates.Add(e.Certificado);
                        ws.Proxy = Network.CreateWebProxy(Configuracao.Proxy);
                        ws.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        XmlDocument xmlRetorno = new XmlDocument();
                        xmlRetorno.LoadXml(ws.nfeRecepcaoEvento(e.XmlEnvio).OuterXml);

                        e.XmlResposta = xmlRetorno;
                    }
                }
            }
            else
            {
                // Versions other than 4.00 use this client, the only branch that sends an
                // nfeCabecMsg with cUF and versaoDados; it assigns no SecurityProtocol itself, so
                // whatever value the process last set applies.
                using (WS.NFe.RecepcaoEvento.RecepcaoEvento ws = new WS.NFe.RecepcaoEvento.RecepcaoEvento())
                {
                    nfeCabecMsg cabecalho = new nfeCabecMsg
                    {
                        cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                        versaoDados = e.Configuracoes.Versao
                    };
                    ws.ClientCertificates.Add(e.Certificado);
                    ws.nfeCabecMsgValue = cabecalho;
                    ws.Proxy = Network.CreateWebProxy(Configuracao.Proxy);
                    ws.Url = e.Configuracoes.UrlWebService;

                    XmlDocument xmlRetorno = new XmlDocument();
                    xmlRetorno.LoadXml(ws.nfeRecepcaoEvento(e.XmlEnvio).OuterXml);

                    e.XmlResposta = xmlRetorno;
                }
            }
        }

        private void Recepcao_ProcessarRetorno(ProcessarRetornoEventoSefazEventArgs e)
        {
            try
            {
                Conexao.BeginTransaction();
                // Unlike the MDF-e classes, Retorno is built from e.Configuracoes, and it receives
                // the whole e.Propriedades rather than separate lot fields.
                using (Retorno retorno = new Retorno(Conexao, e.Configuracoes))
                {
                    e.RetornoProcessamento = retorno.RecepcaoEvento(e.Propriedades, e.XmlResposta);
                }
                Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Any exception type rolls back, marks RejeitadoProcessamento with the message and
                // sets Rejeitar.
                Conexao.RollbackTransaction();
                e.RetornoProcessamento.SituacaoProcessamento = SituacaoProcessamento.RejeitadoProcessamento;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do evenmto do NF-e", ex);
                e.Rejeitar = true;
            }
        }
    }
}
