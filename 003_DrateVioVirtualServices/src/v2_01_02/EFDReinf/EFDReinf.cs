using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.EFDReinf;
using DrateVio.Virtual.Types.Ixlanor;
using DrateVio.Virtual.Types.EFDReinf.V2_01_02;
using DrateVio.Virtual.Util;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml;
using BLL = DrateVio.Virtual.BLL;
using DAL = DrateVio.Virtual.DAL;
using Types = DrateVio.Virtual.Types;
using RetornoLote = DrateVio.Virtual.Types.EFDReinf.v1_00_00.RetornoLoteEventosAssincrono;
using Status = DrateVio.Virtual.Types.Enums.DocumentoEletronicoLote.Status;

namespace v2_01_02.EFDReinf
{
    /// <summary>
    /// Reinf service bound to one connection. Its fields are overwritten by the processing calls,
    /// so two calls running at the same time on one instance would see each other's declaration and
    /// lote.
    /// </summary>
    public class EFDReinf : BaseObject, IEFDReinf
    {
        /// <summary>
        /// Connection passed to every BLL and DAL object created here. The debug log and the begin,
        /// commit and rollback of transactions also go through it.
        /// </summary>
        PelvivioConnection conexao;
        /// <summary>
        /// Declaration that the current work belongs to. ProcessaLoteReinf loads it only when it is
        /// still null, so a reused instance keeps the first declaration it loaded.
        /// ProcessaConsultaLoteProcessamento overwrites it for each pending lote. GetUrl,
        /// ProcessaSucesso and ProcessaSucessoLoteJaEnviadoAntes read it and fail with a null
        /// reference if it was never set.
        /// </summary>
        Reinf_Declaracao reinf_Declaracao;
        /// <summary>
        /// Lote loaded by ProcessaLoteReinf. GetUrl uses it only to name the UF in its error
        /// message, so on the polling path, where it is not loaded, that message shows an empty UF.
        /// </summary>
        Types.DocumentoEletronicoLote lote = null;

        /// <summary>
        /// Serializes the batch, upserts the XmlDocumentoEletronicoLote row with the outgoing XML,
        /// posts the batch, saves the raw reply on the same row, persists the lote's new send date
        /// and returns the reply as a typed RetornoLote.Reinf. It opens no transaction of its own;
        /// ProcessaRetornoEnvioLoteEvento opens one only after this method returns.
        /// </summary>
        private RetornoLote.Reinf TransmiteReinf(DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos.Reinf reinf, Types.DocumentoEletronicoLote lote)
        {
            conexao.WriteLineLog("TransmiteReinf()", TipoMensagemLog.Debug);
            
            var xmlReinf = CarregaReinfXmlDocument(reinf);
            // The company configuration supplies the serial number used to look up the client
            // certificate for the request.
            var empresaConfiguracao = (new BLL.Empresa_Configuracao(conexao)).Select(lote.Grupo, lote.Empresa);

            // Only set in memory here; it is written to the database by the lote Update near the
            // end of this method.
            lote.DtEnvio = DateTime.Now;
            var inserirXmlDocumentoEletronico = false;
            // The lookup key is the lote's full key (grupo, empresa, UF, document type, lote
            // number), so the table holds at most one XML row per lote and a resend replaces the
            // earlier row.
            var xmlDocumentoEletronicoLote = (new BLL.XmlDocumentoEletronicoLote(conexao)).Select(lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento, lote.NumeroLote);
            // A missing row can come back either as null or as an object whose Grupo is 0. Both
            // cases are treated as "not found", so a fresh object is built and inserted instead of
            // updated.
            if (xmlDocumentoEletronicoLote == null || xmlDocumentoEletronicoLote?.Grupo == 0)
            {
                xmlDocumentoEletronicoLote = new Types.XmlDocumentoEletronicoLote();
                inserirXmlDocumentoEletronico = true;
            }
            xmlDocumentoEletronicoLote.DtInc = DateTime.Now;
            xmlDocumentoEletronicoLote.Empresa = lote.Empresa;
            xmlDocumentoEletronicoLote.Grupo = lote.Grupo;
            xmlDocumentoEletronicoLote.NumeroLote = lote.NumeroLote;
            xmlDocumentoEletronicoLote.TipoDocumento = lote.TipoDocumento;
            xmlDocumentoEletronicoLote.Uf = lote.Uf;
            // OuterXml of the document element leaves out the XML declaration, so the stored text
            // starts at the root Reinf element, the same node that is posted.
            xmlDocumentoEletronicoLote.XmlEnvio = xmlReinf.DocumentElement.OuterXml;
            if (inserirXmlDocumentoEletronico)
                (new BLL.XmlDocumentoEletronicoLote(conexao)).Insert(xmlDocumentoEletronicoLote);
            else
                (new BLL.XmlDocumentoEletronicoLote(conexao)).Update(xmlDocumentoEletronicoLote);

            // GetUrl reads reinf_Declaracao.TipoAmbiente, so ProcessaLoteReinf must load the
            // declaration before calling this method.
            var urlWebservice = GetUrl("", Types.Enums.ServicoDocumentoEletronico.Reinf_EnvialoteEventos);
            // The endpoint argument is null, so ReceberLoteEventos posts to the configured URL
            // unchanged.
            var retorno = EnviarWSReceberLoteEventos(urlWebservice, null, empresaConfiguracao.NumeroSerialCertificadoDigital, xmlReinf.DocumentElement);

            // The raw reply is saved before ConvertNode runs, so a reply that fails to convert is
            // still kept on the lote's XML row.
            xmlDocumentoEletronicoLote.XmlRetornoProcessamento = retorno.OuterXml;
            (new BLL.XmlDocumentoEletronicoLote(conexao)).Update(xmlDocumentoEletronicoLote);

            (new BLL.DocumentoEletronicoLote(conexao)).Update(lote);

            // Converts the reply node into the v1_00_00 asynchronous batch-return type that both
            // reply handlers consume.
            return DrateVio.Virtual.Services.EFDReinf.EFDReinf.ConvertNode<RetornoLote.Reinf>(retorno);
        }

        /// <summary>
        /// Turns the typed batch into an XmlDocument by writing it with XmlSerializer into a UTF-8
        /// memory stream and reading the text back.
        /// </summary>
        private static XmlDocument CarregaReinfXmlDocument(DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos.Reinf reinf)
        {
            var x = new System.Xml.Serialization.XmlSerializer(typeof(DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos.Reinf));

            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(memoryStream, System.Text.Encoding.UTF8);

            XmlDocument xmlDocument = new XmlDocument();

            x.Serialize(streamWriter, reinf);
            // The stream must be rewound after writing. Otherwise the reader starts at the end,
            // ReadToEnd returns an empty string and LoadXml throws.
            memoryStream.Seek(0, System.IO.SeekOrigin.Begin);

            // Encoding.UTF8 makes the writer emit a byte-order mark. Reading through a
            // StreamReader decodes the bytes and drops that mark, so LoadXml receives plain XML
            // text.
            System.IO.StreamReader reader = new System.IO.StreamReader(memoryStream, System.Text.Encoding.UTF8);
            xmlDocument.LoadXml(reader.ReadToEnd());

            return xmlDocument;
        }

        /// <summary>
        /// Synchronous front for ReceberLoteEventos. It starts the request, waits for the task to
        /// finish and returns the parsed reply. A faulted request surfaces from Result wrapped in
        /// an AggregateException.
        /// </summary>
        public XmlNode EnviarWSReceberLoteEventos(string pUrl, string pEndPoint, string pSerialCertificado, XmlNode loteEventos)
        {
            var retorno = ReceberLoteEventos(pUrl, pEndPoint, pSerialCertificado, loteEventos);

            // The empty loop keeps the calling thread spinning until the task is completed,
            // faulted or cancelled. Only then is Result read.
            do
            {
            }
            while (!retorno.IsCompleted);

            return retorno.Result;
        }

        /// <summary>
        /// Posts the XML to the service over TLS 1.2 with the client certificate found by serial
        /// number, and loads the response body into a new XmlDocument.
        /// </summary>
        private async Task<XmlNode> ReceberLoteEventos(string pUrl, string pEndPoint, string pSerialCertificado, XmlNode loteEventos)
        {
            string endPointAddress = pUrl;
            // Joins the endpoint to the URL with exactly one slash. For example, "base" plus
            // "lote" and "base/" plus "lote" both give "base/lote". A null or empty endpoint
            // leaves the URL unchanged.
            if (!string.IsNullOrEmpty(pEndPoint))
                endPointAddress = endPointAddress + (endPointAddress.EndsWith("/") ? "" : "/") + pEndPoint;

            try
            {
                // Manual certificate mode makes the handler send only the certificates added to
                // ClientCertificates, and the SSL setting limits the connection to TLS 1.2.
                var httpClientHandler = new HttpClientHandler
                {
                    ClientCertificateOptions = ClientCertificateOption.Manual,
                    SslProtocols = System.Security.Authentication.SslProtocols.Tls12
                };
                // The certificate is looked up by the company's serial number. The request
                // presents it as the client certificate.
                var certificado = CertificadoDigital.GetCertificado(pSerialCertificado);
                httpClientHandler.ClientCertificates.Add(certificado);

                var httpClient = new HttpClient(httpClientHandler);
                var httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, endPointAddress);

                // The body is the node's full markup, sent as UTF-8 with the application/xml media
                // type.
                StringContent stringContent = new StringContent(loteEventos.OuterXml, System.Text.Encoding.UTF8, "application/xml");
                httpRequestMessage.Content = stringContent;

                var httpResponseMessage = await httpClient.SendAsync(httpRequestMessage);

                var docResult = new XmlDocument();
                // The body is read synchronously through Result and parsed whatever the HTTP
                // status code. A body that is not well-formed XML makes Load throw an
                // XmlException.
                using (var stringReader = new System.IO.StringReader(httpResponseMessage.Content.ReadAsStringAsync().Result))
                {
                    docResult.Load(stringReader);
                }
                return docResult;
            }
            catch (Exception ex)
            {
                // Any failure, whether certificate lookup, connection or parsing, is thrown again
                // to the caller, which sees it through the task's Result.
                throw ex;
            }
        }

        /// <summary>
        /// Synchronous front for ConsultarLoteWSReinf. It spins until the query task finishes, logs
        /// the reply and converts it to the same batch-return type that a send produces.
        /// </summary>
        public RetornoLote.Reinf ConsultarLoteWS(string pUrl, string pSerialCertificado, string pProtocoloReinf)
        {
            var retorno = ConsultarLoteWSReinf(pUrl, pSerialCertificado, pProtocoloReinf);
            do
            {
            }
            while (!retorno.IsCompleted);

            conexao.WriteLineLog(string.Format("XML Retorno\n {0}", retorno.Result), TipoMensagemLog.Debug);
            return DrateVio.Virtual.Services.EFDReinf.EFDReinf.ConvertNode<RetornoLote.Reinf>(retorno.Result);
        }

        /// <summary>
        /// Queries a batch's status with a GET request, using the same TLS 1.2 and
        /// client-certificate setup as the send. The receipt or protocol number becomes the last
        /// path segment, for example "base" plus "123" gives "base/123". An empty protocol queries
        /// the base URL itself.
        /// </summary>
        private async Task<XmlNode> ConsultarLoteWSReinf(string pUrl, string pSerialCertificado, string pProtocoloReinf)
        {
            string endPointAddress = pUrl;
            if (!string.IsNullOrEmpty(pProtocoloReinf))
                endPointAddress = endPointAddress + (endPointAddress.EndsWith("/") ? "" : "/") + pProtocoloReinf;

            try
            {
                var httpClientHandler = new HttpClientHandler
                {
                    ClientCertificateOptions = ClientCertificateOption.Manual,
                    SslProtocols = System.Security.Authentication.SslProtocols.Tls12
                };
                var certificado = CertificadoDigital.GetCertificado(pSerialCertificado);
                httpClientHandler.ClientCertificates.Add(certificado);

                var httpClient = new HttpClient(httpClientHandler);
                var httpRequestMessage = new HttpRequestMessage(HttpMethod.Get, endPointAddress);

                var httpResponseMessage = await httpClient.SendAsync(httpRequestMessage);

                var docResult = new XmlDocument();
                using (var stringReader = new System.IO.StringReader(httpResponseMessage.Content.ReadAsStringAsync().Result))
                {
                    docResult.Load(stringReader);
                }
                return docResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Polls every lote waiting for a processing result and reports one line per lote in the
        /// returned message. The overall result is a success only when every lote succeeded.
        /// </summary>
        public RetornoWSDrateVio ConsultaRetornoLoteProcessamento()
        {
            var retorno = new RetornoWSDrateVio();
            retorno.sucesso = true;
            conexao.WriteLineLog("EFDReinf.ConsultaRetornoLoteProcessamento() - Obtem Lotes Pendentes.", TipoMensagemLog.Debug);
            // A null list is the only case logged as "no pending lotes". An empty list simply
            // skips the loop and returns success with no message.
            var lotes = (new DAL.Reinf.Reinf_Declaracao(conexao)).SelectAguardandoProcessamentoLote();
            if (lotes != null)
            {
                foreach (var lote in lotes)
                {
                    var loteNome = string.Format("Lote: {0}/{1}/{2}/{3}/{4}", lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento, lote.NumeroLote);
                    var declaracaoId = string.Format("Declaracao ID: {0}", lote.IdReinfDeclaracao);
                    conexao.WriteLineLog(string.Format("EFDReinf.ConsultaRetornoLoteProcessamento() - Lote Processando {0}/{1}/{2}/{3}/{4}.", lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento, lote.NumeroLote), TipoMensagemLog.Debug);
                    // Each lote is handled in its own call with its own transaction, so a failing
                    // lote is reported and the loop moves on to the next one.
                    if (!ProcessaConsultaLoteProcessamento(lote).sucesso)
                    {
                        retorno.sucesso = false;                        
                        var mensagem = "Erro - " + loteNome + " - " + declaracaoId + " -> Verificar Eventos.";
                        // Lines build up in lote order. With a failing first lote and a good
                        // second one, sucesso is false and the message holds an "Erro - Lote: ..."
                        // line, a newline, then a "Sucesso - Lote: ..." line.
                        if (string.IsNullOrEmpty(retorno.mensagem))
                            retorno.mensagem = mensagem;
                        else
                            retorno.mensagem = retorno.mensagem + Environment.NewLine + mensagem;
                        conexao.WriteLineLog("EFDReinf.ConsultaRetornoLoteProcessamento() - " + mensagem + ".", TipoMensagemLog.Debug);

                    }
                    else
                    {
                        var mensagem = "Sucesso - " + loteNome + " - " + declaracaoId + ".";
                        if (string.IsNullOrEmpty(retorno.mensagem))
                            retorno.mensagem = mensagem;
                        else
                            retorno.mensagem = retorno.mensagem + Environment.NewLine + mensagem;
                        conexao.WriteLineLog("EFDReinf.ConsultaRetornoLoteProcessamento() - " + mensagem + ".", TipoMensagemLog.Debug);
                    }
                }
            }
            else
                conexao.WriteLineLog("EFDReinf.ConsultaRetornoLoteProcessamento() - Não tem Lotes Pendentes.", TipoMensagemLog.Debug);

            return retorno;
        }

        /// <summary>
        /// Queries the service for one pending lote and applies the reply to the lote, its
        /// documents and its declaration events inside one transaction. The reply code decides the
        /// path. Code 1 stores only the status, code 2 authorizes the returned events, and any
        /// other code goes through each event and either authorizes it or registers its
        /// occurrences. An exception anywhere rolls back every change for this lote and returns a
        /// failed result.
        /// </summary>
        private RetornoWSDrateVio ProcessaConsultaLoteProcessamento(LotePendenteReinf pLotePendenteReinf)
        {
            // Holds the result of handling a single event in the non-1, non-2 path. It is reset
            // before each event and set only when that event's handling throws.
            var resultError = new RetornoWSDrateVio();
            var retorno = new RetornoWSDrateVio();
            retorno.sucesso = true;
            // A transaction already open on the shared connection is joined, not nested. This
            // method still commits or rolls it back at the end.
            if (!conexao.InTransaction)
                conexao.BeginTransaction();

            try
            {
                // Overwrites the shared declaration field with the one this pending lote points
                // to. GetUrl below reads its TipoAmbiente to choose the production or homologation
                // URL.
                reinf_Declaracao = (new BLL.Reinf.Reinf_Declaracao(conexao).Select(pLotePendenteReinf.IdReinfDeclaracao));

                conexao.WriteLineLog("EFDReinf.ConsultaRetornoLoteProcessamento() - Obtem DocumentoEletronicoLote.", TipoMensagemLog.Debug);
                var documentoEletronicoLote = (new DAL.DocumentoEletronicoLote(conexao)).Select(pLotePendenteReinf.Grupo, pLotePendenteReinf.Empresa, pLotePendenteReinf.Uf, pLotePendenteReinf.TipoDocumento, pLotePendenteReinf.NumeroLote);
                // Only a lote whose status is still ProcessadoTransmissao is queried. Any other
                // lote, or a missing one, falls straight through to the commit and returns success
                // without changes.
                if (documentoEletronicoLote != null && documentoEletronicoLote.Situacao == (int)Status.ProcessadoTransmissao)
                {
                    var empresaConfiguracao = (new BLL.Empresa_Configuracao(conexao)).Select(documentoEletronicoLote.Grupo, documentoEletronicoLote.Empresa);

                    conexao.WriteLineLog("EFDReinf.ConsultaRetornoLoteProcessamento() - Executa Consulta (TpInsc = " + pLotePendenteReinf.TpInsc + ", NrInscContribuinte = " + pLotePendenteReinf.NrInscContribuinte + ", NrReciboEvento = " + pLotePendenteReinf.NrReciboEvento + ").", TipoMensagemLog.Debug);
                    // The pending row's receipt number is passed as the protocol, so it becomes
                    // the last path segment of the query URL.
                    var retornoReinf = ConsultarLoteWS(GetUrl("", Types.Enums.ServicoDocumentoEletronico.Reinf_ConsultaChaveLote), empresaConfiguracao.NumeroSerialCertificadoDigital, pLotePendenteReinf.NrReciboEvento);

                    conexao.WriteLineLog("EFDReinf.ConsultaRetornoLoteProcessamento() - Processa Retorno Consulta.", TipoMensagemLog.Debug);
                    // Code 1 copies only the status code and text onto the lote. Situacao is left
                    // as it is, so the lote keeps the status the check above required.
                    if (retornoReinf.retornoLoteEventosAssincrono.status.cdResposta == 1)
                    {
                        conexao.WriteLineLog("EFDReinf.ConsultaRetornoLoteProcessamento() - cdResposta == 1 - " + retornoReinf.retornoLoteEventosAssincrono.status.descResposta + ".", TipoMensagemLog.Debug);
                        documentoEletronicoLote.CodigoStatusResposta = retornoReinf.retornoLoteEventosAssincrono.status.cdResposta;
                        documentoEletronicoLote.DescricaoStatusResposta = retornoReinf.retornoLoteEventosAssincrono.status.descResposta;
                    }
                    else if (retornoReinf.retornoLoteEventosAssincrono.status.cdResposta == 2)
                    {
                        // Code 2 authorizes the returned events. The namespace of each per-event
                        // reply picks the type it is deserialized into and the field that supplies
                        // the receipt number.
                        conexao.WriteLineLog("EFDReinf.ConsultaRetornoLoteProcessamento() - cdResposta == 2 - " + retornoReinf.retornoLoteEventosAssincrono.status.descResposta + ".", TipoMensagemLog.Debug);
                        foreach (var retornoEvento in retornoReinf.retornoLoteEventosAssincrono.retornoEventos.evento)
                        {
                            if (retornoEvento.retornoEvento.NamespaceURI.Equals(@"http://www.reinf.esocial.gov.br/schemas/evtRet/v2_01_02"))
                            {
                                var reinfRetorno = DrateVio.Virtual.Util.Helpers.Xml.Deserialize<DrateVio.Virtual.Types.EFDReinf.V2_01_02.EvtRet.Reinf>(retornoEvento.retornoEvento.OuterXml);

                                var evento2 = (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).SelectByIdEventoReinf(pLotePendenteReinf.IdReinfDeclaracao, reinfRetorno.evtRet.infoRecEv.idEv);

                                // The event is updated only when the stored id matches the reply's
                                // idEv. A null lookup result throws here, which makes the outer
                                // catch roll back the whole lote.
                                if (evento2.idEvento.Equals(reinfRetorno.evtRet.infoRecEv.idEv))
                                {
                                    evento2.SituacaoEvento = 3; //Autorizado
                                    evento2.nrReciboEvento = reinfRetorno.evtRet.infoRecEv.nrRecArqBase;

                                    (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).Update(evento2);
                                }
                            }
                            else if (retornoEvento.retornoEvento.NamespaceURI.Equals(@"http://www.reinf.esocial.gov.br/schemas/evtTotal/v2_01_02"))
                            {
                                var reinfRetorno = DrateVio.Virtual.Util.Helpers.Xml.Deserialize<DrateVio.Virtual.Types.EFDReinf.v2_01_02.EvtTotal.Reinf>(retornoEvento.retornoEvento.OuterXml);

                                var evento2 = (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).SelectByIdEventoReinf(pLotePendenteReinf.IdReinfDeclaracao, reinfRetorno.evtTotal.infoRecEv.idEv);

                                if (evento2.idEvento.Equals(reinfRetorno.evtTotal.infoRecEv.idEv))
                                {
                                    evento2.SituacaoEvento = 3; //Autorizado
                                    evento2.nrReciboEvento = reinfRetorno.evtTotal.infoRecEv.nrRecArqBase;

                                    (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).Update(evento2);
                                }
                            }
                            else if (retornoEvento.retornoEvento.NamespaceURI.Equals(@"http://www.reinf.esocial.gov.br/schemas/evtTotalContrib/v2_01_02"))
                            {
                                var reinfRetorno = DrateVio.Virtual.Util.Helpers.Xml.Deserialize<DrateVio.Virtual.Types.EFDReinf.v2_01_02.RetornoTotalizadorContribuinte.Reinf>(retornoEvento.retornoEvento.OuterXml);

                                // A contributor totalizer reply authorizes every document in the
                                // lote, not one event. Each document's ChaveAcesso is used as the
                                // event id, and all of them receive the same nrProtEntr as their
                                // receipt.
                                var documentos = (new BLL.DocumentoEletronicoLote_Documento(conexao)).Select(pLotePendenteReinf.Grupo, pLotePendenteReinf.Empresa, pLotePendenteReinf.Uf, pLotePendenteReinf.TipoDocumento, pLotePendenteReinf.NumeroLote);
                                foreach (Types.DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento in documentos)
                                {
                                    var evento2 = (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).SelectByIdEventoReinf(pLotePendenteReinf.IdReinfDeclaracao, documentoEletronicoLote_Documento.ChaveAcesso);
                                    evento2.SituacaoEvento = 3; //Autorizado
                                    evento2.nrReciboEvento = reinfRetorno.evtTotalContrib.infoRecEv.nrProtEntr;

                                    (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).Update(evento2);
                                }

                            }
                            else if (retornoEvento.retornoEvento.NamespaceURI.Equals(@"http://www.reinf.esocial.gov.br/schemas/evtRetCons/v2_01_02"))
                            {
                                var reinfRetorno = DrateVio.Virtual.Util.Helpers.Xml.Deserialize<DrateVio.Virtual.Types.EFDReinf.v2_01_02.EvtRetCons.Reinf>(retornoEvento.retornoEvento.OuterXml);

                                // Same pattern as the contributor totalizer. Every document of the
                                // lote is marked authorized, here with the reply's nrRecArqBase as
                                // the receipt.
                                var documentos = (new BLL.DocumentoEletronicoLote_Documento(conexao)).Select(pLotePendenteReinf.Grupo, pLotePendenteReinf.Empresa, pLotePendenteReinf.Uf, pLotePendenteReinf.TipoDocumento, pLotePendenteReinf.NumeroLote);
                                foreach (Types.DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento in documentos)
                                {
                                    var evento2 = (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).SelectByIdEventoReinf(pLotePendenteReinf.IdReinfDeclaracao, documentoEletronicoLote_Documento.ChaveAcesso);
                                    evento2.SituacaoEvento = 3; //Autorizado
                                    evento2.nrReciboEvento = reinfRetorno.evtRetCons.infoRecEv.nrRecArqBase;

                                    (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).Update(evento2);
                                }

                            }
                            else
                            {

                                // A reply in any other namespace is read as a
                                // RetornoTotalizadorEvento. The receipt then comes from infoTotal,
                                // not from infoRecEv.
                                var reinfRetorno = DrateVio.Virtual.Util.Helpers.Xml.Deserialize<DrateVio.Virtual.Types.EFDReinf.v2_01_02.RetornoTotalizadorEvento.Reinf>(retornoEvento.retornoEvento.OuterXml);
                                var evento2 = (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).SelectByIdEventoReinf(pLotePendenteReinf.IdReinfDeclaracao, reinfRetorno.evtTotal.infoRecEv.idEv);

                                if (evento2.idEvento.Equals(reinfRetorno.evtTotal.infoRecEv.idEv))
                                {
                                    evento2.SituacaoEvento = 3; //Autorizado
                                    evento2.nrReciboEvento = reinfRetorno.evtTotal.infoTotal.nrRecArqBase;

                                    (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).Update(evento2);
                                }
                            }

                        }
                        // After every event is handled, the lote takes the reply's status and is
                        // marked Processado. It is persisted by the Update after this branch.
                        documentoEletronicoLote.CodigoStatusResposta = retornoReinf.retornoLoteEventosAssincrono.status.cdResposta;
                        documentoEletronicoLote.DescricaoStatusResposta = retornoReinf.retornoLoteEventosAssincrono.status.descResposta;
                        documentoEletronicoLote.Situacao = (int)Status.Processado;
                    }
                    else
                    {
                        // Any other reply code. The lote is marked Processado first, and
                        // GeristraOcorrencia may later replace that Situacao with a mapped lote
                        // status before the lote is saved.
                        conexao.WriteLineLog("EFDReinf.ConsultaRetornoLoteProcessamento() - cdResposta == " + retornoReinf.retornoLoteEventosAssincrono.status.cdResposta + " - " + retornoReinf.retornoLoteEventosAssincrono.status.descResposta + ".", TipoMensagemLog.Debug);
                        documentoEletronicoLote.CodigoStatusResposta = retornoReinf.retornoLoteEventosAssincrono.status.cdResposta;
                        documentoEletronicoLote.DescricaoStatusResposta = retornoReinf.retornoLoteEventosAssincrono.status.descResposta;
                        documentoEletronicoLote.Situacao = (int)Status.Processado;

                        // This path always reports failure, even when every event in it ends up
                        // authorized, so the poll summary lists the lote as "Erro".
                        retorno.sucesso = false;
                        foreach (var retornoEvento in retornoReinf.retornoLoteEventosAssincrono.retornoEventos.evento)
                        {
                            resultError = new RetornoWSDrateVio();
                            resultError.sucesso = true;

                            // Here the event is looked up by the reply's Id attribute, not by the
                            // idEv inside the reply body.
                            var reinfDeclaracaoEvento = (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).SelectByIdEventoReinf(pLotePendenteReinf.IdReinfDeclaracao, retornoEvento.Id);
                            // An event with no matching row is noted in the message and skipped.
                            // The other events are still processed.
                            if (reinfDeclaracaoEvento == null)
                            {
                                var mensagemErro = string.Format("Não foi possível localizar o evento de ID {0} para declaração {1}.", retornoEvento.Id, pLotePendenteReinf.IdReinfDeclaracao);
                                retorno.mensagem = AdicionaNovaMensagemNaString(retorno.mensagem, mensagemErro);
                                conexao.WriteLineLog("EFDReinf.ConsultaRetornoLoteProcessamento() - " + mensagemErro + ").", TipoMensagemLog.Debug);
                                continue;
                            }

                            // Events that are already authorized are skipped, so polling the same
                            // lote again does not re-register their occurrences.
                            if (reinfDeclaracaoEvento.SituacaoEvento == (int)DrateVio.Virtual.Types.Enums.Reinf_Declaracao_Evento.SituacaoEvento.Autorizado)
                            {
                                var mensagemErro = string.Format("Evento de ID {0} para declaração {1} já está autorizado.", retornoEvento.Id, pLotePendenteReinf.IdReinfDeclaracao);
                                retorno.mensagem = AdicionaNovaMensagemNaString(retorno.mensagem, mensagemErro);
                                conexao.WriteLineLog("EFDReinf.ConsultaRetornoLoteProcessamento() - " + mensagemErro + ").", TipoMensagemLog.Debug);

                                continue;
                            }

                            try
                            {
                                // Each namespace is read with its own return type. A cdRetorno of
                                // 0 authorizes the event; otherwise each regOcorrs entry becomes
                                // an occurrence through GeristraOcorrencia.
                                if (retornoEvento.retornoEvento.NamespaceURI.Equals(@"http://www.reinf.esocial.gov.br/schemas/evtRet/v2_01_02"))
                                {
                                    var reinfRetorno = DrateVio.Virtual.Util.Helpers.Xml.Deserialize<DrateVio.Virtual.Types.EFDReinf.V2_01_02.EvtRet.Reinf>(retornoEvento.retornoEvento.OuterXml);

                                    if (reinfRetorno.evtRet.ideRecRetorno.ideStatus.cdRetorno == 0)
                                    {
                                        reinfDeclaracaoEvento.SituacaoEvento = 3; //Autorizado
                                        reinfDeclaracaoEvento.nrReciboEvento = reinfRetorno.evtRet.infoRecEv.nrRecArqBase;

                                        conexao.WriteLineLog(string.Format("EFDReinf.ConsultaRetornoLoteProcessamento() - new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento({0}).Update({1});", conexao, reinfDeclaracaoEvento), TipoMensagemLog.Debug);
                                        (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).Update(reinfDeclaracaoEvento);

                                        // The lote document linked to this event is loaded after
                                        // the event is saved. A document that is not already
                                        // Processado is set to ComErro before being written back.
                                        var documento = (new DAL.DocumentoEletronicoLote_Documento(conexao)).SelectByReinfEvento(pLotePendenteReinf.Grupo, pLotePendenteReinf.Empresa, pLotePendenteReinf.Uf, pLotePendenteReinf.TipoDocumento, pLotePendenteReinf.NumeroLote, reinfDeclaracaoEvento.idreiNFdeclaRacaoEvento);
                                        if (documento.Situacao != (int)Types.Enums.Documento.Situacao.Processado)
                                            documento.Situacao = (int)Types.Enums.Documento.Situacao.ComErro;

                                        (new BLL.DocumentoEletronicoLote_Documento(conexao)).Update(documento);
                                    }
                                    else if (reinfRetorno.evtRet.ideRecRetorno.ideStatus.regOcorrs != null)
                                    {
                                        // Every occurrence in the reply is recorded. A reply with
                                        // a non-zero cdRetorno and no regOcorrs leaves the event
                                        // untouched.
                                        foreach (var itemRegOcorrs in reinfRetorno.evtRet.ideRecRetorno.ideStatus.regOcorrs)
                                        {
                                            GeristraOcorrencia(pLotePendenteReinf, retorno, documentoEletronicoLote, retornoEvento, reinfDeclaracaoEvento, itemRegOcorrs.codResp, itemRegOcorrs.dscResp, itemRegOcorrs.localErroAviso, itemRegOcorrs.tpOcorr);
                                        }
                                    }
                                }
                                else if (retornoEvento.retornoEvento.NamespaceURI.Equals(@"http://www.reinf.esocial.gov.br/schemas/evtTotal/v2_01_02"))
                                {
                                    var reinfRetorno = DrateVio.Virtual.Util.Helpers.Xml.Deserialize<DrateVio.Virtual.Types.EFDReinf.v2_01_02.EvtTotal.Reinf>(retornoEvento.retornoEvento.OuterXml);

                                    if (reinfRetorno.evtTotal.ideRecRetorno.ideStatus.cdRetorno == 0)
                                    {
                                        reinfDeclaracaoEvento.SituacaoEvento = 3; //Autorizado
                                        reinfDeclaracaoEvento.nrReciboEvento = reinfRetorno.evtTotal.infoRecEv.nrRecArqBase;

                                        conexao.WriteLineLog(string.Format("EFDReinf.ConsultaRetornoLoteProcessamento() - new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento({0}).Update({1});", conexao, reinfDeclaracaoEvento), TipoMensagemLog.Debug);
                                        (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).Update(reinfDeclaracaoEvento);
                                        var documento = (new DAL.DocumentoEletronicoLote_Documento(conexao)).SelectByReinfEvento(pLotePendenteReinf.Grupo, pLotePendenteReinf.Empresa, pLotePendenteReinf.Uf, pLotePendenteReinf.TipoDocumento, pLotePendenteReinf.NumeroLote, reinfDeclaracaoEvento.idreiNFdeclaRacaoEvento);
                                        if (documento.Situacao != (int)Types.Enums.Documento.Situacao.Processado)
                                            documento.Situacao = (int)Types.Enums.Documento.Situacao.ComErro;

                                        (new BLL.DocumentoEletronicoLote_Documento(conexao)).Update(documento);
                                    }
                                    else if (reinfRetorno.evtTotal.ideRecRetorno.ideStatus.regOcorrs != null)
                                    {
                                        foreach (var itemRegOcorrs in reinfRetorno.evtTotal.ideRecRetorno.ideStatus.regOcorrs)
                                        {
                                            GeristraOcorrencia(pLotePendenteReinf, retorno, documentoEletronicoLote, retornoEvento, reinfDeclaracaoEvento, itemRegOcorrs.codResp, itemRegOcorrs.dscResp, itemRegOcorrs.localErroAviso, itemRegOcorrs.tpOcorr);
                                        }
                                    }
                                }
                                else if (retornoEvento.retornoEvento.NamespaceURI.Equals(@"http://www.reinf.esocial.gov.br/schemas/evtTotalContrib/v2_01_02"))
                                {
                                    // For the contributor totalizer the receipt comes from
                                    // infoRecEv.nrProtEntr and not from nrRecArqBase.
                                    var reinfRetorno = DrateVio.Virtual.Util.Helpers.Xml.Deserialize<DrateVio.Virtual.Types.EFDReinf.v2_01_02.RetornoTotalizadorContribuinte.Reinf>(retornoEvento.retornoEvento.OuterXml);

                                    if (reinfRetorno.evtTotalContrib.ideRecRetorno.ideStatus.cdRetorno == 0)
                                    {
                                        reinfDeclaracaoEvento.SituacaoEvento = 3; //Autorizado
                                        reinfDeclaracaoEvento.nrReciboEvento = reinfRetorno.evtTotalContrib.infoRecEv.nrProtEntr;

                                        conexao.WriteLineLog(string.Format("EFDReinf.ConsultaRetornoLoteProcessamento() - new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento({0}).Update({1});", conexao, reinfDeclaracaoEvento), TipoMensagemLog.Debug);
                                        (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).Update(reinfDeclaracaoEvento);
                                        var documento = (new DAL.DocumentoEletronicoLote_Documento(conexao)).SelectByReinfEvento(pLotePendenteReinf.Grupo, pLotePendenteReinf.Empresa, pLotePendenteReinf.Uf, pLotePendenteReinf.TipoDocumento, pLotePendenteReinf.NumeroLote, reinfDeclaracaoEvento.idreiNFdeclaRacaoEvento);
                                        if (documento.Situacao != (int)Types.Enums.Documento.Situacao.Processado)
                                            documento.Situacao = (int)Types.Enums.Documento.Situacao.ComErro;

                                        (new BLL.DocumentoEletronicoLote_Documento(conexao)).Update(documento);
                                    }
                                    else if (reinfRetorno.evtTotalContrib.ideRecRetorno.ideStatus.regOcorrs != null)
                                    {
                                        foreach (var itemRegOcorrs in reinfRetorno.evtTotalContrib.ideRecRetorno.ideStatus.regOcorrs)
                                        {
                                            GeristraOcorrencia(pLotePendenteReinf, retorno, documentoEletronicoLote, retornoEvento, reinfDeclaracaoEvento, itemRegOcorrs.codResp, itemRegOcorrs.dscResp, itemRegOcorrs.localErroAviso, itemRegOcorrs.tpOcorr);
                                        }
                                    }
                                }
                                else if (retornoEvento.retornoEvento.NamespaceURI.Equals(@"http://www.reinf.esocial.gov.br/schemas/evtRetCons/v2_01_02"))
                                {
                                    // The evtRetCons namespace is read here with the
                                    // RetornoTotalizadorEvento type, so its status and receipt
                                    // come from the evtTotal and infoTotal members of that type.
                                    var reinfRetorno = DrateVio.Virtual.Util.Helpers.Xml.Deserialize<DrateVio.Virtual.Types.EFDReinf.v2_01_02.RetornoTotalizadorEvento.Reinf>(retornoEvento.retornoEvento.OuterXml);

                                    if (reinfRetorno.evtTotal.ideRecRetorno.ideStatus.cdRetorno == 0)
                                    {
                                        reinfDeclaracaoEvento.SituacaoEvento = 3; //Autorizado
                                        reinfDeclaracaoEvento.nrReciboEvento = reinfRetorno.evtTotal.infoTotal.nrRecArqBase;

                                        conexao.WriteLineLog(string.Format("EFDReinf.ConsultaRetornoLoteProcessamento() - new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento({0}).Update({1});", conexao, reinfDeclaracaoEvento), TipoMensagemLog.Debug);
                                        (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).Update(reinfDeclaracaoEvento);
                                        var documento = (new DAL.DocumentoEletronicoLote_Documento(conexao)).SelectByReinfEvento(pLotePendenteReinf.Grupo, pLotePendenteReinf.Empresa, pLotePendenteReinf.Uf, pLotePendenteReinf.TipoDocumento, pLotePendenteReinf.NumeroLote, reinfDeclaracaoEvento.idreiNFdeclaRacaoEvento);
                                        if (documento.Situacao != (int)Types.Enums.Documento.Situacao.Processado)
                                            documento.Situacao = (int)Types.Enums.Documento.Situacao.ComErro;

                                        (new BLL.DocumentoEletronicoLote_Documento(conexao)).Update(documento);
                                    }
                                    else if (reinfRetorno.evtTotal.ideRecRetorno.ideStatus.regOcorrs != null)
                                    {
                                        foreach (var itemRegOcorrs in reinfRetorno.evtTotal.ideRecRetorno.ideStatus.regOcorrs)
                                        {
                                            GeristraOcorrencia(pLotePendenteReinf, retorno, documentoEletronicoLote, retornoEvento, reinfDeclaracaoEvento, itemRegOcorrs.codResp, itemRegOcorrs.dscResp, itemRegOcorrs.localErroAviso, itemRegOcorrs.tpOcorr);
                                        }
                                    }
                                }
                                else
                                {
                                    // Every namespace not matched above is handled the same way as
                                    // the evtRetCons branch, with RetornoTotalizadorEvento.
                                    var reinfRetorno = DrateVio.Virtual.Util.Helpers.Xml.Deserialize<DrateVio.Virtual.Types.EFDReinf.v2_01_02.RetornoTotalizadorEvento.Reinf>(retornoEvento.retornoEvento.OuterXml);

                                    if (reinfRetorno.evtTotal.ideRecRetorno.ideStatus.cdRetorno == 0)
                                    {
                                        reinfDeclaracaoEvento.SituacaoEvento = 3; //Autorizado
                                        reinfDeclaracaoEvento.nrReciboEvento = reinfRetorno.evtTotal.infoTotal.nrRecArqBase;

                                        conexao.WriteLineLog(string.Format("EFDReinf.ConsultaRetornoLoteProcessamento() - new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento({0}).Update({1});", conexao, reinfDeclaracaoEvento), TipoMensagemLog.Debug);
                                        (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).Update(reinfDeclaracaoEvento);
                                        var documento = (new DAL.DocumentoEletronicoLote_Documento(conexao)).SelectByReinfEvento(pLotePendenteReinf.Grupo, pLotePendenteReinf.Empresa, pLotePendenteReinf.Uf, pLotePendenteReinf.TipoDocumento, pLotePendenteReinf.NumeroLote, reinfDeclaracaoEvento.idreiNFdeclaRacaoEvento);
                                        if (documento.Situacao != (int)Types.Enums.Documento.Situacao.Processado)
                                            documento.Situacao = (int)Types.Enums.Documento.Situacao.ComErro;

                                        (new BLL.DocumentoEletronicoLote_Documento(conexao)).Update(documento);
                                    }
                                    else if (reinfRetorno.evtTotal.ideRecRetorno.ideStatus.regOcorrs != null)
                                    {
                                        foreach (var itemRegOcorrs in reinfRetorno.evtTotal.ideRecRetorno.ideStatus.regOcorrs)
                                        {
                                            GeristraOcorrencia(pLotePendenteReinf, retorno, documentoEletronicoLote, retornoEvento, reinfDeclaracaoEvento, itemRegOcorrs.codResp, itemRegOcorrs.dscResp, itemRegOcorrs.localErroAviso, itemRegOcorrs.tpOcorr);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure while handling one event is captured instead of
                                // thrown, so the remaining events of the lote are still processed.
                                resultError = new RetornoWSDrateVio(ex);
                            }

                            // After a captured failure the reply is read again as an EvtRet and
                            // its occurrences are recorded. If that read also throws, the outer
                            // catch rolls back the whole lote.
                            if (!resultError.sucesso)
                            {
                                var reinfRetorno = DrateVio.Virtual.Util.Helpers.Xml.Deserialize<DrateVio.Virtual.Types.EFDReinf.V2_01_02.EvtRet.Reinf>(retornoEvento.retornoEvento.OuterXml);
                                if (reinfRetorno.evtRet.ideRecRetorno.ideStatus.regOcorrs != null)
                                {
                                    foreach (var itemRegOcorrs in reinfRetorno.evtRet.ideRecRetorno.ideStatus.regOcorrs)
                                    {
                                        GeristraOcorrencia(pLotePendenteReinf, retorno, documentoEletronicoLote, retornoEvento, reinfDeclaracaoEvento, itemRegOcorrs.codResp, itemRegOcorrs.dscResp, itemRegOcorrs.localErroAviso, itemRegOcorrs.tpOcorr);
                                    }
                                }
                            }



                        }
                    }
                    // This single Update persists every change made to the lote in memory: the
                    // status copied from the reply, Situacao, and any lote status applied by
                    // GeristraOcorrencia.
                    conexao.WriteLineLog(string.Format("EFDReinf.ConsultaRetornoLoteProcessamento() - new DrateVio.Virtual.DAL.DocumentoEletronicoLote({0}).Update({1});", conexao, documentoEletronicoLote), TipoMensagemLog.Debug);
                    (new DAL.DocumentoEletronicoLote(conexao)).Update(documentoEletronicoLote);
                }
                // The commit is reached on every path without an exception, including a lote that
                // was skipped because of its status.
                if (conexao.InTransaction)
                    conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                // The exception is logged and turned into a failed result, and everything written
                // for this lote since BeginTransaction is rolled back.
                conexao.WriteLineLog(string.Format("EFDReinf.ConsultaRetornoLoteProcessamento() - Exception: {0}", ex), TipoMensagemLog.Debug);
                retorno = new RetornoWSDrateVio(ex);
                if (conexao.InTransaction)
                    conexao.RollbackTransaction();
            }

            return retorno;
        }

        /// <summary>
        /// Records one occurrence for an event. It appends a message line to retorno, inserts an
        /// occurrence row under the event's lote document, stores the digits of the code as the
        /// document's status, and applies the lote and event statuses mapped to that code. The lote
        /// change stays in memory; the caller's final lote Update persists it.
        /// </summary>
        private void GeristraOcorrencia(LotePendenteReinf pLotePendenteReinf, RetornoWSDrateVio retorno, Types.DocumentoEletronicoLote lote, 
            RetornoLote.ReinfRetornoLoteEventosAssincronoRetornoEventosEvento evento,
            Reinf_Declaracao_Evento reinf_Declaracao_Evento, string pCodigoOcorrencia, string pDescricaoCodigoOcorrencia, string pLocalErroAviso, byte pTipoOcorrencia)
        {
            var mensagemAviso = string.Format("Processando ocorrencia do evento de ID {0} para declaração {1}.", evento.Id, pLotePendenteReinf.IdReinfDeclaracao);
            conexao.WriteLineLog("EFDReinf.ConsultaRetornoLoteProcessamento() - " + mensagemAviso + ").", TipoMensagemLog.Debug);

            mensagemAviso = "Evento de ID " + evento.Id + " - " + reinf_Declaracao_Evento.TipoEvento + ". Código: " + pCodigoOcorrencia + " - Descrição: " + pDescricaoCodigoOcorrencia + ".";
            retorno.mensagem = AdicionaNovaMensagemNaString(retorno.mensagem, mensagemAviso);
            conexao.WriteLineLog("EFDReinf.ConsultaRetornoLoteProcessamento() - " + mensagemAviso + ").", TipoMensagemLog.Debug);


            // The document is found through the event's row id. The code below uses its Sequencia
            // without a null check, so an event with no linked document throws here.
            var documento = (new DAL.DocumentoEletronicoLote_Documento(conexao)).SelectByReinfEvento(pLotePendenteReinf.Grupo, pLotePendenteReinf.Empresa, pLotePendenteReinf.Uf, pLotePendenteReinf.TipoDocumento, pLotePendenteReinf.NumeroLote, reinf_Declaracao_Evento.idreiNFdeclaRacaoEvento);

            var ocorrencia = new DrateVio.Virtual.Types.DocumentoEletronicoLote_Documento_Ocorrencia();
            ocorrencia.CodigoRetorno = pCodigoOcorrencia;
            ocorrencia.DescricaoRetorno = pDescricaoCodigoOcorrencia;
            ocorrencia.DtInc = DateTime.Now;
            ocorrencia.Grupo = lote.Grupo;
            ocorrencia.Empresa = lote.Empresa;
            ocorrencia.Uf = lote.Uf;
            ocorrencia.TipoDocumento = lote.TipoDocumento;
            ocorrencia.NumeroLote = lote.NumeroLote;
            ocorrencia.SequenciaDocumento = documento.Sequencia;
            // The next sequence number is generated within this one document of the lote, so
            // occurrences are numbered per document.
            ocorrencia.Sequencia = new DAL.DocumentoEletronicoLote_Documento_Ocorrencia(conexao).GeraSequencia(lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento, lote.NumeroLote, documento.Sequencia);
            ocorrencia.InformacoesAdicionais = string.Format("Local/Erro/Aviso: {0}; Tipo: {1};", pLocalErroAviso, pTipoOcorrencia);
            (new BLL.DocumentoEletronicoLote_Documento_Ocorrencia(conexao)).Insert(ocorrencia);


            // Non-digits are stripped from the code before it is converted. For example, "MS1393"
            // becomes "1393" and then 1393. A code with no digits gives an empty string, which
            // Convert.ToInt32 rejects with a FormatException. The number is used to look up the
            // status mapping kept under the SEFAZ_RS key.
            var documentoEletronicoRetorno = (new DAL.DocumentoEletronicoRetorno(conexao)).Select((int)DrateVio.Virtual.Types.DocumentoEletronicoRetorno.Empresa.SEFAZ_RS, Convert.ToInt32(Regex.Replace(pCodigoOcorrencia, "[^0-9]", "")));
            documento.CodigoStatusResposta = Convert.ToInt32(Regex.Replace(pCodigoOcorrencia, "[^0-9]", ""));
            documento.DescricaoStatusResposta = pDescricaoCodigoOcorrencia;

            conexao.WriteLineLog(string.Format("EFDReinf.ConsultaRetornoLoteProcessamento() - new DrateVio.Virtual.DAL.DocumentoEletronicoLote_Documento({0}).Update({1});", conexao, documento), TipoMensagemLog.Debug);
            (new BLL.DocumentoEletronicoLote_Documento(conexao)).Update(documento);

            // The lote status changes only when the code has a mapping row with a lote status.
            // Otherwise the value the caller set, Processado, stays.
            if (documentoEletronicoRetorno != null)
            {
                if (documentoEletronicoRetorno.CodigoStatusLote != null)
                    lote.Situacao = (int)documentoEletronicoRetorno.CodigoStatusLote;
            }

            // The event's situation is replaced only when the mapping supplies a document status.
            // Otherwise the event keeps its current value, and it is saved either way.
            if (documentoEletronicoRetorno != null)
            {
                if (documentoEletronicoRetorno.CodigoStatusDocumento != null)
                    reinf_Declaracao_Evento.SituacaoEvento = (int)documentoEletronicoRetorno.CodigoStatusDocumento;
            }

            conexao.WriteLineLog(string.Format("EFDReinf.ConsultaRetornoLoteProcessamento() - new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento({0}).Update({1});", conexao, reinf_Declaracao_Evento), TipoMensagemLog.Debug);
            (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).Update(reinf_Declaracao_Evento);

        }

        /// <summary>
        /// Joins messages with a newline and drops no text. For example, null and "B" give "B",
        /// while "A" and "B" give "A", a newline, then "B".
        /// </summary>
        private string AdicionaNovaMensagemNaString(string pMsgExiste, string pMsgNova)
        {
            if (string.IsNullOrEmpty(pMsgExiste))
                return pMsgNova;
            else
                return pMsgExiste + Environment.NewLine + pMsgNova;
        }

        /// <summary>
        /// The connection is kept for the lifetime of the instance. Nothing is loaded until a
        /// processing method runs.
        /// </summary>
        public EFDReinf(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        /// <summary>
        /// Processa um lote Reinf salvo no banco de dados
        /// </summary>
        /// <param name="grupo"></param>
        /// <param name="empresa"></param>
        /// <param name="uf"></param>
        /// <param name="tipoDocumento"></param>
        /// <param name="numeroLote"></param>
        /// <returns>Métodos padrão dos WS DrateVio <see cref="RetornoWSDrateVio"/> para os parametros de retorno</returns>
        public RetornoWSDrateVio ProcessaLoteReinf(int grupo, int empresa, string uf, int tipoDocumento, long numeroLote, long codigoUsuario)
        {
            // The result starts as a success carrying the lote key. It stays a success when the
            // lote's Situacao is not 1, even though nothing is sent in that case.
            var retorno = new RetornoWSDrateVio();
            retorno.sucesso = true;
            retorno.grupo = grupo;
            retorno.empresa = empresa;
            retorno.numerolote = numeroLote;
            retorno.uf = uf;
            List<DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos.TArquivoReinf> documentosTratar = null;
            DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos.TArquivoReinf itemDocumentoTratar = null;

            // Portal object whose GerarRxxxx methods turn a declaration event into one
            // TArquivoReinf entry of the batch.
            var efdReinfPortal = new DrateVio.Virtual.BLL.EFDReinf.V2_01_02(conexao);

            // Final status handed to the reply handler for the lote. Polling later only picks up
            // lotes in this status.
            var situacaoFinalLote = (int)Status.ProcessadoTransmissao;

            conexao.WriteLineLog(string.Format("ProcessaLoteReinf() {0}", numeroLote), TipoMensagemLog.Debug);
            try
            {
                // The services object is disposed when the block exits, whether the lote was sent
                // or an exception was thrown.
                using (var efdReinfServices = new DrateVio.Virtual.Services.EFDReinf.EFDReinf(conexao))
                {
                    // Loaded into the shared field, so GetUrl's error message and the later calls
                    // work on this same lote object.
                    this.lote = (new DrateVio.Virtual.BLL.DocumentoEletronicoLote(conexao)).Select(grupo, empresa, uf, tipoDocumento, numeroLote);
                    if (lote == null)
                        throw new Exception(string.Format("Não foi possível localizar o lote Nr: {0} do Grupo: {1}, Empresa: {2}, UF: {3} e Tipo documento: {4}.", numeroLote, grupo, empresa, uf, tipoDocumento));

                    // Only a lote whose Situacao is 1 is built and sent. A lote in any other state
                    // leaves the method without changes.
                    if (lote?.Situacao == 1)
                    {
                        var documentos = (new BLL.DocumentoEletronicoLote_Documento(conexao)).SelectDocumentos(grupo, empresa, uf, tipoDocumento, numeroLote);
                        if (documentos == null || documentos.Count == 0)
                            throw new Exception(string.Format("O lote: {0} não possui documentos vinculados para processamento.", numeroLote));

                        // The declaration is loaded only once per instance. A second lote
                        // processed on the same instance reuses the first lote's declaration.
                        if (reinf_Declaracao == null)
                            reinf_Declaracao = efdReinfServices.ObtemDeclaracao(lote);

                        if (documentosTratar == null)
                            documentosTratar = new List<DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos.TArquivoReinf>();

                        foreach (var iDocumento in documentos)
                        {
                            // Each lote document maps to one declaration event, and the event's
                            // TipoEvento string picks the generator below.
                            var evento = efdReinfServices.ObtemEvento(iDocumento);

                            // Each listed type has a matching GerarRxxxx method on the portal
                            // object. A type that matches no case assigns nothing in this loop
                            // pass.
                            switch (evento.TipoEvento)
                            {
                                case "R-1000":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR1000(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-1070":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR1070(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-2010":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR2010(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-2020":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR2020(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-2030":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR2030(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-2040":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR2040(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-2050":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR2050(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-2060":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR2060(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-2070":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR2070(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-2098":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR2098(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-2099":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR2099(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-3010":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR3010(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-4010":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR4010(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-4020":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR4020(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-4040":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR4040(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-4080":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR4080(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-4099":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR4099(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-5001":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR5001(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-5011":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR5011(reinf_Declaracao, evento);
                                        break;
                                    }
                                case "R-9000":
                                    {
                                        itemDocumentoTratar = efdReinfPortal.GerarR9000(reinf_Declaracao, evento);
                                        break;
                                    }
                            }

                            // Adds the current value of itemDocumentoTratar to the batch. That
                            // variable is null only until a switch case has assigned it for the
                            // first time.
                            if (itemDocumentoTratar != null)
                                documentosTratar.Add(itemDocumentoTratar);
                        }
                        // Wraps the generated events in the v1_01_01 send envelope. The
                        // contributor is identified by inscription type 1 and the declaration's
                        // nrinsc.
                        var reinf = new DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos.Reinf();

                        var ideContribuinte = new DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos.TIdeContribuinte();
                        ideContribuinte.tpInsc = 1;
                        ideContribuinte.nrInsc = reinf_Declaracao.nrinsc;

                        var envioLoteEventos = new DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos.ReinfEnvioLoteEventos();
                        envioLoteEventos.ideContribuinte = ideContribuinte;

                        var eventos = new DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos.ReinfEnvioLoteEventosEventos();
                        // The array keeps the order in which the documents were returned, so
                        // events are sent in that order.
                        eventos.evento = documentosTratar.ToArray();
                        envioLoteEventos.eventos = eventos;

                        reinf.envioLoteEventos = envioLoteEventos;


                        // Sending and saving the send XML happen first. The reply is then applied
                        // in its own transaction with the declaration id, the user code and the
                        // final lote status.
                        var ret = TransmiteReinf(reinf, lote);
                        ProcessaRetornoEnvioLoteEvento(ret, lote, reinf_Declaracao.idreiNFdeclaRacao, codigoUsuario, situacaoFinalLote);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, from a missing lote to a failed request or reply handling, becomes
                // a failed result with the lote key and is added to the current log as an error.
                // It is not thrown to the caller.
                retorno = new RetornoWSDrateVio(ex);
                retorno.grupo = grupo;
                retorno.empresa = empresa;
                retorno.uf = uf;
                retorno.numerolote = numeroLote;
                LogProvider.LogAtual.AddMensagem(ex.Message, TipoMensagemLog.Erro);
            }
            return retorno;
        }

        /// <summary>
        /// Applies the reply of a send to the lote. A code of 1 hands off to ProcessaSucesso. Any
        /// other code stores each lote-level occurrence; the MS1393 code goes to
        /// ProcessaSucessoLoteJaEnviadoAntes and any other code marks the lote as ComErro. An
        /// exception rolls back and is thrown again to ProcessaLoteReinf.
        /// </summary>
        private void ProcessaRetornoEnvioLoteEvento(RetornoLote.Reinf retornoReinf, Types.DocumentoEletronicoLote lote, long pIdReinfDeclaracao, long pCodigoUsuario, int situacaoFinalLote = (int)DrateVio.Virtual.Types.Enums.DocumentoEletronicoLote.Status.ProcessadoTransmissao)
        {
            conexao.WriteLineLog("ProcessaRetornoEnvioLoteEvento()", TipoMensagemLog.Debug);

            if (!conexao.InTransaction)
                conexao.BeginTransaction();

            try
            {
                // The reply's status is copied onto the lote in memory before any branch, so every
                // path that saves the lote saves this status too.
                lote.CodigoStatusResposta = retornoReinf.retornoLoteEventosAssincrono.status.cdResposta;
                lote.DescricaoStatusResposta = retornoReinf.retornoLoteEventosAssincrono.status.descResposta;
                if (retornoReinf.retornoLoteEventosAssincrono.status.cdResposta != 1)
                {
                    lote.CodigoStatusResposta = retornoReinf.retornoLoteEventosAssincrono.status.cdResposta;
                    lote.DescricaoStatusResposta = retornoReinf.retornoLoteEventosAssincrono.status.descResposta;
                    // Every lote-level occurrence is stored before its code is checked. A reply
                    // with a non-1 code and no occurrences list throws when the loop reads it,
                    // which triggers the rollback below.
                    foreach (var ocorrencia in retornoReinf.retornoLoteEventosAssincrono.status.ocorrencias)
                    {
                        var loteOcorrencia = new DrateVio.Virtual.Types.DocumentoEletronicoLote_Ocorrencia();
                        loteOcorrencia.CodigoRetorno = ocorrencia.codigo;
                        loteOcorrencia.DescricaoRetorno = ocorrencia.descricao;
                        loteOcorrencia.DtInc = DateTime.Now;
                        loteOcorrencia.Empresa = lote.Empresa;
                        loteOcorrencia.Grupo = lote.Grupo;
                        loteOcorrencia.Uf = lote.Uf;
                        loteOcorrencia.TipoDocumento = lote.TipoDocumento;
                        loteOcorrencia.NumeroLote = lote.NumeroLote;
                        loteOcorrencia.InformacoesAdicionais = string.Format("Local/Erro/Aviso: {0}; Tipo: {1};", ocorrencia.localizacao, ocorrencia.tipo);
                        // Sequences are generated per lote, so lote occurrences are numbered from
                        // the rows already stored for the same lote key.
                        loteOcorrencia.Sequencia = new DAL.DocumentoEletronicoLote_Ocorrencia(conexao).GeraSequencia(lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento, lote.NumeroLote);

                        (new BLL.DocumentoEletronicoLote_Ocorrencia(conexao)).Insert(loteOcorrencia);

                        // The literal MS1393 code sends processing to
                        // ProcessaSucessoLoteJaEnviadoAntes. Every other code marks the lote
                        // ComErro and commits, and later occurrences in the same reply are still
                        // inserted.
                        if (ocorrencia.codigo == "MS1393")
                            ProcessaSucessoLoteJaEnviadoAntes(retornoReinf, lote, situacaoFinalLote, ocorrencia);
                        else
                        {
                            lote.Situacao = (int)DrateVio.Virtual.Types.Enums.DocumentoEletronicoLote.Status.ComErro;
                            lote.DtResposta = DateTime.Now;

                            (new BLL.DocumentoEletronicoLote(conexao)).Update(lote);
                            if (conexao.InTransaction)
                                conexao.CommitTransaction();
                        }
                    }
                }
                else
                {
                    // A reply code of 1 is the only case that goes to ProcessaSucesso, which
                    // commits by itself.
                    ProcessaSucesso(retornoReinf, lote, situacaoFinalLote);
                }
            }
            catch
            {
                // A failure rolls back whatever is still open, including occurrences already
                // inserted, and the exception goes on to ProcessaLoteReinf.
                if (conexao.InTransaction)
                    conexao.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Used when a batch reply carries the MS1393 occurrence. Every event of the current
        /// declaration has its lote document updated with that occurrence's code and description,
        /// and the protocol of the reply becomes its receipt. The lote is then saved with the final
        /// status.
        /// </summary>
        private void ProcessaSucessoLoteJaEnviadoAntes(RetornoLote.Reinf retornoReinf, Types.DocumentoEletronicoLote lote, int situacaoFinalLote, RetornoLote.TOcorrenciasOcorrencia ocorrencia)
        {
            // Works from the shared declaration field, so every event of that declaration is
            // updated, not only the events sent in this lote.
            var listReinfEventos = (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).SelectByIdDeclaracao(reinf_Declaracao.idreiNFdeclaRacao);
            foreach (var itemListReinfEventos in listReinfEventos)
            {
                var reinfEvento = (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).SelectByIdEvento(reinf_Declaracao.idreiNFdeclaRacao, itemListReinfEventos.idEvento);
                if (reinfEvento != null)
                {
                    var documento = (new BLL.DocumentoEletronicoLote_Documento(conexao)).SelectByReinfEvento(lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento, lote.NumeroLote, reinfEvento.idreiNFdeclaRacaoEvento);
                    // Events with no document in this lote are skipped. The lote itself is still
                    // updated at the end of the loop pass.
                    if (documento != null)
                    {
                        documento.CodigoStatusResposta = null;
                        documento.DescricaoStatusResposta = null;

                        var documentoEletronicoRetorno = (new DAL.DocumentoEletronicoRetorno(conexao)).Select((int)DrateVio.Virtual.Types.DocumentoEletronicoRetorno.Empresa.SEFAZ_RS, Convert.ToInt32(Regex.Replace(ocorrencia.codigo, "[^0-9]", "")));
                        documento.CodigoStatusResposta = Convert.ToInt32(Regex.Replace(ocorrencia.codigo, "[^0-9]", ""));
                        documento.DescricaoStatusResposta = ocorrencia.descricao;

                        // A code with a mapping row takes that row's document status; without one
                        // the document counts as Processado. Any status other than Processado then
                        // becomes ComErro.
                        documento.Situacao = documentoEletronicoRetorno?.CodigoStatusDocumento ?? (int)DrateVio.Virtual.Types.Enums.Documento.Situacao.Processado;
                        if (documento.Situacao != (int)DrateVio.Virtual.Types.Enums.Documento.Situacao.Processado)
                            documento.Situacao = (int)DrateVio.Virtual.Types.Enums.Documento.Situacao.ComErro;

                        // The code was just set from the occurrence's digits. MS1393 gives 1393,
                        // which is neither null nor 0, so this path sets SituacaoEvento to 2. Only
                        // a code whose digits give 0 would store 100 "Sucesso" and set 1.
                        if (documento.CodigoStatusResposta == null || documento.CodigoStatusResposta == 0)
                        {
                            documento.CodigoStatusResposta = 100; //Sucesso
                            documento.DescricaoStatusResposta = "Sucesso";
                            reinfEvento.SituacaoEvento = 1;
                        }
                        else
                            reinfEvento.SituacaoEvento = 2;

                        // Every event receives the batch's protocol number as its receipt number.
                        reinfEvento.nrReciboEvento = retornoReinf.retornoLoteEventosAssincrono.dadosRecepcaoLote.protocoloEnvio;

                        (new BLL.DocumentoEletronicoLote_Documento(conexao)).Update(documento);
                        (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).Update(reinfEvento);
                    }
                }
                // The lote update and the commit check sit inside the event loop, so they run once
                // for each event. With an empty event list the lote is not saved by this method.
                lote.Situacao = situacaoFinalLote;
                lote.DtResposta = DateTime.Now;

                (new BLL.DocumentoEletronicoLote(conexao)).Update(lote);
                if (conexao.InTransaction)
                    conexao.CommitTransaction();
            }
        }
        /// <summary>
        /// Applies a successful batch reply. When per-event replies are present, each matching
        /// document is given the status from its occurrences and each event is marked 1 or 2 with
        /// the reply's protocol as receipt. Otherwise, for code 1, every event of the lote number
        /// gets the protocol as receipt. The lote then gets the final status and is committed.
        /// </summary>
        private void ProcessaSucesso(RetornoLote.Reinf retornoReinf, Types.DocumentoEletronicoLote lote,
            int situacaoFinalLote = (int)DrateVio.Virtual.Types.Enums.DocumentoEletronicoLote.Status.ProcessadoTransmissao)
        {
            if (retornoReinf.retornoLoteEventosAssincrono.retornoEventos != null)
            {
                foreach (var eventoRetorno in retornoReinf.retornoLoteEventosAssincrono.retornoEventos.evento)
                {
                    // Each event's embedded reply is read again as a full batch-return document.
                    // Its status, occurrences and protocol, and not the outer reply's, decide this
                    // event's outcome.
                    var reinfRetorno = DrateVio.Virtual.Util.Helpers.Xml.Deserialize<RetornoLote.Reinf>(eventoRetorno.retornoEvento.OuterXml);
                    
                    // The event is matched by the reply's Id within the shared declaration. Events
                    // with no row, or with no document in this lote, are skipped.
                    var reinfEvento = (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).SelectByIdEvento(reinf_Declaracao.idreiNFdeclaRacao, eventoRetorno.Id);
                    if (reinfEvento != null)
                    {
                        var documento = (new BLL.DocumentoEletronicoLote_Documento(conexao)).SelectByReinfEvento(lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento, lote.NumeroLote, reinfEvento.idreiNFdeclaRacaoEvento);
                        if (documento != null)
                        {
                            // Clearing the status first makes "no occurrence recorded" show as a
                            // null code, which the check below turns into success.
                            documento.CodigoStatusResposta = null;
                            documento.DescricaoStatusResposta = null;

                            if (reinfRetorno.retornoLoteEventosAssincrono.status.ocorrencias != null)
                            {
                                // When several occurrences are present, each one is inserted, and
                                // the document's code, description and status end up taken from
                                // the last one that is not skipped.
                                foreach (var itemOcorrencia in reinfRetorno.retornoLoteEventosAssincrono.status.ocorrencias)
                                {
                                    if (itemOcorrencia.codigo != "MS0022") //Já existe evento de igual informação na base.
                                    {
                                        var documentoEletronicoLote_Documento_Ocorrencia = new Types.DocumentoEletronicoLote_Documento_Ocorrencia();
                                        documentoEletronicoLote_Documento_Ocorrencia.CodigoRetorno = itemOcorrencia.codigo;
                                        documentoEletronicoLote_Documento_Ocorrencia.DescricaoRetorno = itemOcorrencia.descricao;
                                        documentoEletronicoLote_Documento_Ocorrencia.DtInc = DateTime.Now;
                                        documentoEletronicoLote_Documento_Ocorrencia.Grupo = lote.Grupo;
                                        documentoEletronicoLote_Documento_Ocorrencia.Empresa = lote.Empresa;
                                        documentoEletronicoLote_Documento_Ocorrencia.Uf = lote.Uf;
                                        documentoEletronicoLote_Documento_Ocorrencia.TipoDocumento = lote.TipoDocumento;
                                        documentoEletronicoLote_Documento_Ocorrencia.NumeroLote = lote.NumeroLote;
                                        documentoEletronicoLote_Documento_Ocorrencia.SequenciaDocumento = documento.Sequencia;
                                        documentoEletronicoLote_Documento_Ocorrencia.Sequencia = new DAL.DocumentoEletronicoLote_Documento_Ocorrencia(conexao).GeraSequencia(lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento, lote.NumeroLote, documento.Sequencia);
                                        documentoEletronicoLote_Documento_Ocorrencia.InformacoesAdicionais = string.Format("Local/Erro/Aviso: {0}; Tipo: {1};", itemOcorrencia.localizacao, itemOcorrencia.tipo);

                                        (new BLL.DocumentoEletronicoLote_Documento_Ocorrencia(conexao)).Insert(documentoEletronicoLote_Documento_Ocorrencia);

                                        // Same digit mapping as elsewhere. For example, a code of
                                        // "MS0030" gives 30, which is used to look up the mapped
                                        // document status.
                                        var documentoEletronicoRetorno = (new DAL.DocumentoEletronicoRetorno(conexao)).Select((int)DrateVio.Virtual.Types.DocumentoEletronicoRetorno.Empresa.SEFAZ_RS, Convert.ToInt32(Regex.Replace(itemOcorrencia.codigo, "[^0-9]", "")));
                                        documento.CodigoStatusResposta = Convert.ToInt32(Regex.Replace(itemOcorrencia.codigo, "[^0-9]", ""));
                                        documento.DescricaoStatusResposta = reinfRetorno.retornoLoteEventosAssincrono.status.descResposta;
                                        documento.Situacao = documentoEletronicoRetorno?.CodigoStatusDocumento ?? (int)DrateVio.Virtual.Types.Enums.Documento.Situacao.Processado;
                                    }
                                }
                            }

                            // Any status other than Processado, whether mapped or left from
                            // before, is stored as ComErro.
                            if (documento.Situacao != (int)DrateVio.Virtual.Types.Enums.Documento.Situacao.Processado)
                                documento.Situacao = (int)DrateVio.Virtual.Types.Enums.Documento.Situacao.ComErro;

                            // An event with no recorded occurrence, or whose only occurrences are
                            // the skipped MS0022 code, gets code 100 "Sucesso" and SituacaoEvento
                            // 1. Any recorded occurrence gives SituacaoEvento 2.
                            if (documento.CodigoStatusResposta == null || documento.CodigoStatusResposta == 0)
                            {
                                documento.CodigoStatusResposta = 100; //Sucesso
                                documento.DescricaoStatusResposta = "Sucesso";
                                reinfEvento.SituacaoEvento = 1;
                            }
                            else
                                reinfEvento.SituacaoEvento = 2;

                            // The receipt is the protocol from the event's own embedded reply, not
                            // from the outer batch reply.
                            reinfEvento.nrReciboEvento = reinfRetorno.retornoLoteEventosAssincrono.dadosRecepcaoLote.protocoloEnvio;

                            (new BLL.DocumentoEletronicoLote_Documento(conexao)).Update(documento);
                            (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).Update(reinfEvento);
                        }
                    }
                }
            }
            else
            {
                // Without per-event replies, only code 1 changes events. Any other code leaves the
                // events as they are, and the lote still gets the final status below.
                var cdResposta = retornoReinf.retornoLoteEventosAssincrono.status.cdResposta;
                if (cdResposta.Equals(1)) //O envio do lote foi recebido com sucesso. O lote será processado posteriormente.
                {
                    // The events are found by lote number alone, without the grupo, empresa or
                    // declaration, and each one gets the batch protocol as its receipt.
                    var eventos = (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).SelectByNroLote(lote.NumeroLote);

                    for (int i = 0; i < eventos.Count; i++)
                    {
                        eventos[i].nrReciboEvento = retornoReinf.retornoLoteEventosAssincrono.dadosRecepcaoLote.protocoloEnvio;
                        (new BLL.Reinf.Reinf_Declaracao_Evento(conexao)).Update(eventos[i]);
                    }
                }
            }

            // Both branches end here. The lote takes the final status and the response time, and
            // the transaction opened by ProcessaRetornoEnvioLoteEvento is committed.
            lote.Situacao = situacaoFinalLote;
            lote.DtResposta = DateTime.Now;

            (new BLL.DocumentoEletronicoLote(conexao)).Update(lote);
            if (conexao.InTransaction)
                conexao.CommitTransaction();
        }

        /// <summary>
        /// Every call throws. In this version the result of a closing is obtained by polling lotes
        /// with ConsultaRetornoLoteProcessamento.
        /// </summary>
        public RetornoWSDrateVio ConsultaRetornoFechamento(long idDeclaracao, long codigoUsuario)
        {
            throw new Exception("Método de consultar o retorno do fechamento R2099 não é aceita na versão 2.01.02 da Reinf. Deve se executado o método Consulta Retorno Lote Processamento.");
        }

        /// <summary>
        /// Resolves the service URL from the electronic-document parameter row stored under the
        /// fixed "BRA" and "RS" keys, the SEFAZ_RS company, the requested service and the layout
        /// version. The row's production or homologation URL is chosen from the shared
        /// declaration's environment.
        /// </summary>
        private string GetUrl(string pcVersaoLayout = "",
                                Types.Enums.ServicoDocumentoEletronico pServicoDocumentoEletronico = Types.Enums.ServicoDocumentoEletronico.Reinf_EnvialoteEventos)
        {
            //BRA
            var documentoEletronicoParametroUF = (new DAL.Estado_ParametroDocumentoEletronico(conexao)).Select("BRA", "RS", (int)DrateVio.Virtual.Types.DocumentoEletronicoRetorno.Empresa.SEFAZ_RS,
                                    (int)pServicoDocumentoEletronico, pcVersaoLayout);
            string pUrl = "";
            // A TipoAmbiente of 1 selects the production URL. Any other value, including 0,
            // selects the homologation URL. A null declaration field throws here before any lookup
            // result is used.
            if (reinf_Declaracao.TipoAmbiente == 1)
                pUrl = documentoEletronicoParametroUF?.URLWebServiceDocumentoEletronicoProducao;
            else
                pUrl = documentoEletronicoParametroUF?.URLWebServiceDocumentoEletronicoHomologacao;
            // A missing parameter row or an empty URL both end in this exception. The message
            // names the send-batch service whatever service was requested.
            if (string.IsNullOrEmpty(pUrl))
                throw new Exception(string.Format("Não foi possível obter a url para UF {0} e serviço {1}", lote?.Uf, Types.Enums.ServicoDocumentoEletronico.Reinf_EnvialoteEventos));

            return pUrl;
        }


    }
}
