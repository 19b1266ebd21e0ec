/*
 * Checks the result of a CT-e batch through its receipt and stores that result. The constructor
 * sets the document type and services on the base class and hooks two handlers.
 * ConsultaRecibo_Transmitir calls the receipt-result web service and returns the reply as XML.
 * ConsultaRecibo_ProcessarRetorno hands the reply to the business-layer Retorno inside a database
 * transaction. Retorno can raise DocumentoRejeitado. Its handler deals with a few status codes
 * itself by querying each document's situation through ConsultaSituacao. For any other code it
 * invalidates the lot or the document, unless the lot was issued in contingency.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.CTe.RetRecepcao;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe
{
    /// <summary>
    /// Receipt-query service for CT-e. The base class receives the document type, the two service
    /// identifiers and the handlers below.
    /// </summary>
    public class ConsultaRecibo : ConsultaReciboBase
    {
        /// <summary>
        /// The handlers must be subscribed here, in the constructor, because the base raises
        /// Transmitir and ProcessarRetorno on this instance.
        /// </summary>
        public ConsultaRecibo(PelvivioConnection pConexao) : base(pConexao)
        {
            TipoDocumento = Types.Enums.TipoDocumento.CTe;
            ServicoEnvio = Types.Enums.ServicoDocumentoEletronico.CteConsultaRecibo;
            ServicoRetorno = Types.Enums.ServicoDocumentoEletronico.CteConsultaReciboResultado;

            // Subscribing twice would run each handler twice per call, so the constructor is the
            // only place these are added.
            Transmitir += ConsultaRecibo_Transmitir;
            ProcessarRetorno += ConsultaRecibo_ProcessarRetorno;
        }

        /// <summary>
        /// Sends e.XmlEnvio to the receipt-result service and puts the reply in e.XmlResposta. It
        /// reads only certificate, configuration and request data from e.
        /// </summary>
        private void ConsultaRecibo_Transmitir(TransmitirLoteSefazEventArgs e)
        {
            using (CteRetRecepcao wsRetRecepcao = new CteRetRecepcao())
            {
                // The message header carries the state's IBGE code as text and the data version
                // taken from the same configuration.
                cteCabecMsg _cteCabecMsg = new cteCabecMsg
                {
                    cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                    versaoDados = e.Configuracoes.Versao
                };

                // The client certificate is added to the proxy so the TLS connection to the web
                // service presents it.
                wsRetRecepcao.ClientCertificates.Add(e.Certificado);
                wsRetRecepcao.cteCabecMsgValue = _cteCabecMsg;
                wsRetRecepcao.Url = e.Configuracoes.UrlWebService;
                // ServicePointManager.SecurityProtocol is a static setting, so this affects every
                // connection in the process, not just this proxy.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // The proxy is built from the configured proxy settings through the Network
                // helper.
                wsRetRecepcao.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                XmlDocument doc = new XmlDocument();
                // The returned node is copied into a new XmlDocument through its OuterXml text, so
                // the caller gets a standalone document.
                doc.LoadXml(wsRetRecepcao.cteRetRecepcao(e.XmlEnvio).OuterXml);

                e.XmlResposta = doc;
            }
        }

        /// <summary>
        /// Runs the business-layer processing of the reply inside one transaction on Conexao. Any
        /// exception rolls the whole transaction back.
        /// </summary>
        private void ConsultaRecibo_ProcessarRetorno(ProcessarRetornoLoteSefazEventArgs e)
        {
            try
            {
                Conexao.BeginTransaction();

                // The rejection handler is attached before ConsultaRecibo is called, so any
                // DocumentoRejeitado raised during that call reaches
                // bllRetorno_DocumentoRejeitado. That work then runs on the same open connection.
                using (BLL.DrateVioVirtual2.CTe.Retorno bllRetorno = new BLL.DrateVioVirtual2.CTe.Retorno(Conexao, e.Configuracoes))
                {
                    bllRetorno.DocumentoRejeitado += bllRetorno_DocumentoRejeitado;

                    e.RetornoProcessamento = bllRetorno.ConsultaRecibo(e.Grupo, e.Empresa, e.Uf, e.NumeroLote, e.XmlResposta);
                }

                // The commit happens only after Retorno has finished and the using block has
                // disposed it.
                Conexao.CommitTransaction();

                // A positive original receipt number asks the caller to reprocess the lot even
                // when processing succeeded.
                if (e.RetornoProcessamento.NumeroReciboEntregaOriginal > 0)
                {
                    //Por via das dúvidas, forçamos aqui o reprocessamento também
                    e.Reprocessar = true;
                }
            }
            catch (Exception ex)
            {
                // After the rollback, the result is marked as a processing failure with the
                // exception attached, and Rejeitar is set on the event.
                Conexao.RollbackTransaction();

                e.RetornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.FalhaRetornoProcessamento;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do CT-e", ex);
                e.Rejeitar = true;
            }
        }

        /// <summary>
        /// Handles a rejection by its status code. For 105, 106, 204, 223, 566 and 570 it queries
        /// document situations and sets Handled and CancelarUpdateSituacao. It also fills
        /// MensagemReprocessamento and sets SituacaoReprocessamento to CancelarNotaEmProcessamento.
        /// Any other code goes to invalidation.
        /// </summary>
        private void bllRetorno_DocumentoRejeitado(object sender, BLL.DrateVioVirtual2.DocumentoEletronicoRejeicaoEventArgs e)
        {
            ConsultaSituacao consulta;
            // Holds one line per queried document. The lines are joined with commas at the end of
            // the message. Only the 105 and 106 branches add lines, so in the other branches the
            // join adds nothing.
            List<string> mensagensConsultaSituacao = new List<string>();
            switch (e.CodigoStatus)
            {
                // Per its message, this code means the lot stayed in processing longer than the
                // company's configured number of hours.
                case 105:
                    if (e.CodigoStatus == 105)
                    {
                        // Completo makes each query process and store the full situation of the
                        // document.
                        consulta = new ConsultaSituacao(Conexao, TipoProcessamentoConsulta.Completo);

                        BLL.DocumentoEletronicoLote_Documento bllDocumentos = new BLL.DocumentoEletronicoLote_Documento(Conexao);
                        // Loads the lot's documents with only the listed columns filled. These
                        // rows are both queried and later written back through
                        // bllDocumentos.Update.
                        List<Types.DocumentoEletronicoLote_Documento> docs = bllDocumentos
                              .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.ChaveAcesso)
                              .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.Grupo)
                              .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.Empresa)
                              .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.Uf)
                              .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.TipoDocumento)
                              .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.NumeroLote)
                              .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.TipoProcessamento)
                              .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.NumeroSequenciaDocumento)
                              .SelectDocumentos(e.Grupo, e.Empresa, e.Uf, e.TipoDocumento, e.NumeroLote);

                        //Consulta a situação de todos os documentos do lote
                        foreach (Types.DocumentoEletronicoLote_Documento doc in docs)
                        {
                            // Each document is queried by its access key. For example, document 12
                            // with description "Autorizado" gives the line "Cte nº:12 -
                            // Autorizado".
                            RetornoDrateVioVirtual2Simples row = consulta.Consultar(doc.ChaveAcesso, false, 0, 0, 0, 0);
                            mensagensConsultaSituacao.Add("Cte nº:" + doc.NumeroSequenciaDocumento + " - " + row.DescricaoRetorno);
                            // Logs each access key under the Sql log type, so every document
                            // queried for code 105 leaves a trace.
                            Conexao.WriteLineLog(string.Format("Informações do Lote: Situação 105 {0} ", doc.ChaveAcesso), TipoMensagemLog.Sql);
                        }
                        // Handled tells the raiser that this code was dealt with.
                        // CancelarUpdateSituacao tells it to skip its own situation update.
                        e.Handled = true;
                        e.CancelarUpdateSituacao = true;
                        // Reads only the deadline column from the company configuration, for use
                        // in the message text.
                        Types.Empresa_Configuracao empresaConfiguracao = new BLL.Empresa_Configuracao(Conexao).AddColumn(Types.Enums.Columns.Empresa_Configuracao.PrazoCteAguardandoProcessarChaveacesso).Select(e.Grupo, e.Empresa);
                        // With a 24-hour deadline and two documents, the message ends with "mais
                        // de 24 horas." and the lines "Cte nº:1 - A,Cte nº:2 - B".
                        e.MensagemReprocessamento = "O lote ficou em processamento por mais de " + empresaConfiguracao.PrazoCteAguardandoProcessarChaveacesso + " horas.\nO retorno dos documentos foi obtida através da consulta de situação.\n" + string.Join(",", mensagensConsultaSituacao.ToArray());
                        e.SituacaoReprocessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.CancelarNotaEmProcessamento;

                        // Each document is updated with the message as its Observacao and
                        // TipoProcessamento 2. The loop reuses the rows loaded above.
                        foreach (Types.DocumentoEletronicoLote_Documento row in docs)
                        {
                            row.Observacao = e.MensagemReprocessamento;
                            row.TipoProcessamento = 2;

                            bllDocumentos.Update(row);
                        }

                        // The lot's situation is changed only after all of its documents have been
                        // updated.
                        BLL.DocumentoEletronicoLote.TrocaSituacao(Conexao, e.Grupo, e.Empresa, e.Uf, e.TipoDocumento, e.NumeroLote);
                    }
                    break;
                // Per its message, the lot is no longer available at the web service. Each
                // document is queried, but only the key and number columns are loaded. No log line
                // is written and no document row is updated.
                case 106:
                    consulta = new ConsultaSituacao(Conexao, TipoProcessamentoConsulta.Completo);
                    foreach (Types.DocumentoEletronicoLote_Documento row in new BLL.DocumentoEletronicoLote_Documento(Conexao).AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.ChaveAcesso).AddColumn(Types.Enums.Columns.DocumentoEletronicoLote_Documento.NumeroSequenciaDocumento).SelectDocumentos(e.Grupo, e.Empresa, e.Uf, e.TipoDocumento, e.NumeroLote))
                    {
                        RetornoDrateVioVirtual2Simples rowr = consulta.Consultar(row.ChaveAcesso, false, 0, 0, 0, 0);
                        mensagensConsultaSituacao.Add("Cte nº:" + row.NumeroSequenciaDocumento + " - " + rowr.DescricaoRetorno);
                    }

                    e.Handled = true;
                    e.CancelarUpdateSituacao = true;
                    e.MensagemReprocessamento = "O lote não foi localizado no SEFAZ devido ao prazo limite em que o mesmo fica disponível.\nO retorno dos documentos foi obtida através da consulta de situação.\n" + string.Join(",", mensagensConsultaSituacao.ToArray());
                    e.SituacaoReprocessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.CancelarNotaEmProcessamento;

                    BLL.DocumentoEletronicoLote.TrocaSituacao(Conexao, e.Grupo, e.Empresa, e.Uf, e.TipoDocumento, e.NumeroLote);
                    break;
                // Per its message, this is a lot rejected for duplicity. Only the single document
                // named by e.ChaveAcesso is queried.
                case 204:
                    if (e.CodigoStatus == 204)
                    {
                        // Takes the 15 digits inside a tag such as "[nRec:123456789012345]",
                        // ignoring letter case. If no such tag is found, Value is an empty string.
                        string nRec = Regex.Match(e.Motivo, @"\[nRec:(?<recibo>\d{15})\]", RegexOptions.IgnoreCase).Groups["recibo"].Value;
                        consulta = new ConsultaSituacao(Conexao, TipoProcessamentoConsulta.Completo);
                        var bb = consulta.Consultar(e.ChaveAcesso, false, 0, 0, 0, 0);
                        e.Handled = true;
                        e.CancelarUpdateSituacao = true;
                        e.MensagemReprocessamento = "O lote foi rejeitado por duplicidade.\nO retorno dos documentos foi obtida através da consulta de situação.\n" + string.Join(",", mensagensConsultaSituacao.ToArray());
                        e.SituacaoReprocessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.CancelarNotaEmProcessamento;
                    }
                    break;
                // Per its message, the CNPJ sending the query differs from the one that sent the
                // lot. Only the event's document is queried.
                case 223:
                    if (e.CodigoStatus == 223)
                    {
                        consulta = new ConsultaSituacao(Conexao, TipoProcessamentoConsulta.Completo);
                        consulta.Consultar(e.ChaveAcesso, false, 0, 0, 0, 0);
                        e.Handled = true;
                        e.CancelarUpdateSituacao = true;
                        e.MensagemReprocessamento = "O cte foi rejeitado por CNPJ transmissor da consulta difere do transmissor do lote.\nO retorno dos documentos foi obtida através da consulta de situação.\n" + string.Join(",", mensagensConsultaSituacao.ToArray());
                        e.SituacaoReprocessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.CancelarNotaEmProcessamento;
                    }
                    break;
                // Codes 566 and 570 have identical bodies and the same duplicity message.
                case 566:
                    if (e.CodigoStatus == 566)
                    {
                        consulta = new ConsultaSituacao(Conexao, TipoProcessamentoConsulta.Completo);
                        consulta.Consultar(e.ChaveAcesso, false, 0, 0, 0, 0);
                        e.Handled = true;
                        e.CancelarUpdateSituacao = true;
                        e.MensagemReprocessamento = "O cte foi rejeitado por duplicidade.\nO retorno dos documentos foi obtida através da consulta de situação.\n" + string.Join(",", mensagensConsultaSituacao.ToArray());
                        e.SituacaoReprocessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.CancelarNotaEmProcessamento;
                    }
                    break;
                case 570:
                    if (e.CodigoStatus == 570)
                    {
                        consulta = new ConsultaSituacao(Conexao, TipoProcessamentoConsulta.Completo);
                        consulta.Consultar(e.ChaveAcesso, false, 0, 0, 0, 0);
                        e.Handled = true;
                        e.CancelarUpdateSituacao = true;
                        e.MensagemReprocessamento = "O cte foi rejeitado por duplicidade.\nO retorno dos documentos foi obtida através da consulta de situação.\n" + string.Join(",", mensagensConsultaSituacao.ToArray());
                        e.SituacaoReprocessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.CancelarNotaEmProcessamento;
                    }
                    break;
                // Invalidation is skipped entirely when the lot was issued in contingency.
                // Otherwise it targets the whole lot or the single document, depending on where
                // the rejection occurred. Any other LocalRejeicao value does nothing, and Handled
                // is not set in this branch.
                default:
                    if (!BLL.DocumentoEletronicoLote.LoteEmissaoContingencia(Conexao, e.Grupo, e.Empresa, e.Uf, e.TipoDocumento, e.NumeroLote))
                    {
                        // The Inutilizacao service is created on the same connection and disposed
                        // when the using block ends.
                        using (Inutilizacao inutilizda = new Inutilizacao(Conexao))
                        {
                            switch (e.LocalRejeicao)
                            {
                                case LocalRejeicao.Lote:
                                    inutilizda.InutilizarLote(e.Grupo, e.Empresa, e.Uf, e.NumeroLote, e.Motivo);
                                    break;

                                case LocalRejeicao.Documento:
                                    inutilizda.InutilizarDocumento(e.ChaveAcesso, e.Motivo);
                                    break;
                            }
                        }
                    }
                    break;
            }
        }
    }
}
