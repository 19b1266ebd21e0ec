/*
 * Builds, signs and sends batches of tax events for the v1_04_00 layout, then fetches the
 * consolidated totals that follow a closing event. ProcessaLoteReinf loads a batch in state 1 and
 * turns each linked document into a signed event through one ProcessaR builder per event type. It
 * sends them in one envelope through TransmiteReinf and passes the reply to
 * ProcessaRetornoEnvioLoteEvento. A batch holding an R-2099 event is left in state 2.
 * ConsultaRetornoFechamento later handles only batches in that state, stores the returned totals
 * and moves the batch to 3. GetUrl and the reply handler read fields that ProcessaLoteReinf sets
 * first.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Gnre;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Ixlanor;
using DrateVio.Virtual.Util;

namespace DrateVio.Virtual.Services.EFDReinf.v1_04_00.EFDReinf
{
    /// <summary>
    /// Service for one connection. Lookups of the declaration and its events, signing,
    /// serialization and node conversion are delegated to the EFDReinf class of the parent
    /// namespace. Each call into that class passes Versao, so the XML namespaces match this layout.
    /// Per-batch state lives in instance fields, so one instance handles one batch at a time.
    /// </summary>
    public class EFDReinf : BaseObject, DrateVio.Virtual.Services.EFDReinf.IEFDReinf
    {
        #region Atributos

        /// <summary>
        /// Every BLL and DAL object built in this class receives this connection, so their reads
        /// and writes join whatever transaction is open on it. The nested helper instances created
        /// for signing and lookups are built on it as well.
        /// </summary>
        private PelvivioConnection conexao;

        /// <summary>
        /// Loaded from the first batch this instance processes, and only while the field is null,
        /// so later batches on the same instance reuse it. GetUrl reads its TipoAmbiente to choose
        /// the endpoint. The reply handler uses its idreiNFdeclaRacao to find each returned event.
        /// </summary>
        private Reinf_Declaracao reinf_Declaracao;

        /// <summary>
        /// Set by ProcessaLoteReinf before anything is sent; GetUrl reads its Uf, so GetUrl only
        /// works once a batch has been loaded. ConsultaRetornoFechamento does not use this field
        /// and works with a local variable of the same name.
        /// </summary>
        private DocumentoEletronicoLote lote;

        /// <summary>
        /// Created in the constructor and loaded on first use with the group and company of that
        /// call. Carregar runs only while Carregado is false, so a later call for another group or
        /// company keeps the first configuration, including the certificate serial read by both
        /// send paths.
        /// </summary>
        private Configuracao configuracao;
        private Configuracao Configuracao => configuracao;

        /// <summary>
        /// The layout of the documents this handler writes and reads, as the last segment of their
        /// XML namespaces: the schema classes of v1_04_00 serve every layout (see
        /// EFDReinf.Serializador), and a handler of another layout gives its own here.
        /// </summary>
        protected virtual string Versao => "v1_04_00";

        #endregion Atributos


        #region Construtores

        /// <summary>
        /// Keeps the connection and creates the configuration object; Configuracao.Carregar is
        /// called later, by the public methods, with the group and company they receive.
        /// </summary>
        public EFDReinf(PelvivioConnection pConexao)
        {
            conexao = pConexao;

            //Busca a configuração
            configuracao = new Configuracao(pConexao);
        }

        #endregion Construtores

        #region Métodos Públicos
        
        /// <summary>
        /// Entry point for one batch. It builds and signs one XML per document, sends them
        /// together, then applies the reply. Only a batch in state 1 is processed; any other state
        /// returns success without sending. Every exception is caught here and returned as a failed
        /// RetornoWSDrateVio carrying the same group, company, UF and batch number, so callers
        /// never see a throw.
        /// </summary>
        public RetornoWSDrateVio ProcessaLoteReinf(int grupo, int empresa, string uf, int tipoDocumento, long numeroLote, long codigoUsuario)
        {
            // Pre-filled with the four identifiers. The catch block replaces this object with one
            // built from the exception alone, so it copies the same identifiers back by hand.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio { sucesso = true, grupo = grupo, empresa = empresa, numerolote = numeroLote, uf = uf };

            conexao.WriteLineLog($"ProcessaLoteReinf() {numeroLote}", TipoMensagemLog.Debug);

            try
            {
                // The configuration is loaded here, before the batch is read, because both the
                // certificate serial used by TransmiteReinf and the rest of the send path depend
                // on it.
                if (!Configuracao.Carregado)
                {
                    Configuracao.Carregar(grupo, empresa);
                } //if (!Configuracao.Carregado)

                // The batch is read by its full five-part key. A null result is turned into an
                // exception so the catch below reports it together with the batch identifiers
                // instead of failing later on a null reference.
                lote = new DrateVio.Virtual.BLL.DocumentoEletronicoLote(conexao).Select(grupo, empresa, uf, tipoDocumento, numeroLote);
                if (lote == null)
                {
                    throw new Exception($"Não foi possível localizar o lote Nr: {numeroLote} do Grupo: {grupo}, Empresa: {empresa}, UF: {uf} e Tipo documento: {tipoDocumento}.");
                } //if (lote == null)

                // Once a reply is processed the batch leaves state 1 for 5, 3 or 2, so this method
                // does not send it again. If building or transmitting throws before the reply is
                // handled, the batch stays in state 1.
                if (lote?.Situacao == 1)
                {
                    // The documents linked to the batch, each of which maps to one declaration
                    // event. An empty or null list is an error, so an empty batch is never sent.
                    List<DocumentoEletronicoLote_Documento> documentos = new DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento(conexao).SelectDocumentos(grupo, empresa, uf, tipoDocumento, numeroLote);
                    if (documentos == null || documentos.Count == 0)
                    {
                        throw new Exception($"O lote: {numeroLote} não possui documentos vinculados para processamento.");
                    } //if (documentos == null || documentos.Count == 0)

                    // The declaration is resolved from the batch only once per instance, through
                    // the layout-independent helper, and then shared by every builder and by the
                    // reply handler.
                    if (reinf_Declaracao == null)
                    {
                        DrateVio.Virtual.Services.EFDReinf.EFDReinf reinf = new DrateVio.Virtual.Services.EFDReinf.EFDReinf(conexao);
                        reinf_Declaracao = reinf.ObtemDeclaracao(lote);
                    } //if (reinf_Declaracao == null)

                    // Final batch state handed to the reply handler when the service accepts the
                    // batch: 3 by default, 2 when any document is an R-2099 event, which lets
                    // ConsultaRetornoFechamento find it later. Example: documents R-2010 and
                    // R-2099 give 2; R-2010 alone gives 3. A rejected batch goes to 5 instead.
                    int situacaoFinalLote = 3;
                    List<v1_04_00.EnvioLoteEventos.TArquivoeReinf> eventos = new List<v1_04_00.EnvioLoteEventos.TArquivoeReinf>();
                    foreach (DocumentoEletronicoLote_Documento documento in documentos)
                    {
                        v1_04_00.EnvioLoteEventos.TArquivoeReinf evento = null;
                        // A fresh helper per document. ObtemEvento maps the batch document to its
                        // declaration event, and that event's TipoEvento picks the builder below.
                        DrateVio.Virtual.Services.EFDReinf.EFDReinf reinf = new DrateVio.Virtual.Services.EFDReinf.EFDReinf(conexao);
                        Reinf_Declaracao_Evento eventoConsiderado = reinf.ObtemEvento(documento);
                        // Each builder returns one signed event. Eight of them throw at once, and
                        // any throw ends the whole batch in the catch below before anything is
                        // sent, because every event is built before TransmiteReinf runs.
                        switch (eventoConsiderado.TipoEvento)
                        {
                            case "R-1000":
                                evento = ProcessaR1000(reinf_Declaracao, eventoConsiderado);
                                break;
                            case "R-1070":
                                evento = ProcessaR1070(reinf_Declaracao, eventoConsiderado);
                                break;
                            case "R-2010":
                                evento = ProcessaR2010(reinf_Declaracao, eventoConsiderado);
                                break;
                            case "R-2020":
                                evento = ProcessaR2020(reinf_Declaracao, eventoConsiderado);
                                break;
                            case "R-2030":
                                evento = ProcessaR2030(reinf_Declaracao, eventoConsiderado);
                                break;
                            case "R-2040":
                                evento = ProcessaR2040(reinf_Declaracao, eventoConsiderado);
                                break;
                            case "R-2050":
                                evento = ProcessaR2050(reinf_Declaracao, eventoConsiderado);
                                break;
                            case "R-2060":
                                evento = ProcessaR2060(reinf_Declaracao, eventoConsiderado);
                                break;
                            case "R-2070":
                                evento = ProcessaR2070(reinf_Declaracao, eventoConsiderado);
                                break;
                            case "R-2098":
                                evento = ProcessaR2098(reinf_Declaracao, eventoConsiderado);
                                break;
                            case "R-2099":
                                evento = ProcessaR2099(reinf_Declaracao, eventoConsiderado);
                                situacaoFinalLote = 2;
                                break;
                            case "R-3010":
                                evento = ProcessaR3010(reinf_Declaracao, eventoConsiderado);
                                break;
                            case "R-5001":
                                evento = ProcessaR5001(reinf_Declaracao, eventoConsiderado);
                                break;
                            case "R-5011":
                                evento = ProcessaR5011(reinf_Declaracao, eventoConsiderado);
                                break;
                            case "R-9000":
                                evento = ProcessaR9000(reinf_Declaracao, eventoConsiderado);
                                break;
                            // An unknown TipoEvento leaves evento null. That document adds nothing
                            // to the envelope and gets no matching event in the reply.
                            default:
                                break;
                        } //switch (eventoConsiderado.TipoEvento)
                        if(evento != null)
                        {
                            eventos.Add(evento);
                        } //if(evento != null)
                    } //foreach (DocumentoEletronicoLote_Documento documento in documentos)

                    //Monta o envio
                    v1_04_00.EnvioLoteEventos.Reinf reinfEnvio = new v1_04_00.EnvioLoteEventos.Reinf();
                    // The envelope lists the signed events in the order of the documents, each
                    // entry holding the event id and the signed root element.
                    reinfEnvio.loteEventos = new v1_04_00.EnvioLoteEventos.ReinfLoteEventos();
                    // TransmiteReinf archives the sent and received XML and returns the parsed
                    // reply. ProcessaRetornoEnvioLoteEvento applies that reply inside a
                    // transaction and rethrows on failure, which lands in the catch below.
                    reinfEnvio.loteEventos.evento = eventos.ToArray();

                    //Envia o lote
                    v1_04_00.RetornoLoteEventos.Reinf retornoReinf = TransmiteReinf(reinfEnvio, lote);

                    //Processa o retorno
                    ProcessaRetornoEnvioLoteEvento(retornoReinf, lote, situacaoFinalLote);
                } //if (lote?.Situacao == 1)
            } //try
            catch (Exception excecao)
            {
                // Builds the failed result from the exception and copies the identifiers from the
                // parameters, so the caller can tell which batch failed.
                retorno = new RetornoWSDrateVio(excecao);
                retorno.grupo = grupo;
                retorno.empresa = empresa;
                retorno.uf = uf;
                retorno.numerolote = numeroLote;

                // Written as a system message through the global log provider, while the debug
                // lines of this class go through the connection.
                LogProvider.LogAtual.AddMensagem(excecao.Message, TipoMensagemLog.Sistema);
            } //catch (Exception excecao)

            return retorno;
        } //public RetornoWSDrateVio ProcessaLoteReinf(int grupo, int empresa, string uf, int tipoDocumento, long numeroLote, long codigoUsuario)

        /// <summary>
        /// Fetches the consolidated totals for the closing event of a declaration and stores them.
        /// Two lookups run before the try: the R-2099 event and its detail row. Their exceptions
        /// reach the caller directly. Inside the try, the batch document linked to that event and
        /// its batch are read, and work happens only when the batch is in state 2, the state
        /// ProcessaLoteReinf leaves after sending a closing event. Any failure there is rolled back
        /// and returned as a failed result.
        /// </summary>
        public RetornoWSDrateVio ConsultaRetornoFechamento(long idDeclaracao, long codigoUsuario)
        {
            // Returned as success without changes when no batch document or batch is found, or the
            // batch is not in state 2. The transaction opened below is still committed in those
            // cases.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio { sucesso = true };
            
            // Found by declaration and the fixed type R-2099. Its TipoAmbiente selects the URL,
            // and its Tpinsc, registration number and nrReciboEvento make up the query. That
            // receipt is the protocol stored by ProcessaRetornoEnvioLoteEvento.
            Reinf_Declaracao_Evento eventoFechamento = new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento(conexao).SelectByTipoEvento(idDeclaracao, "R-2099");
            if (eventoFechamento == null)
            {
                throw new Exception($"Não foi possível localizar um evento do tipo R-2099 na declaração {idDeclaracao}.");
            } //if (eventoFechamento == null)

            // Only the id of this detail row is used: every total row saved below points to it.
            Reinf_Declaracao_Evento_R2099 eventoR2099 = new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_R2099(conexao).SelectByEvento(eventoFechamento.idreiNFdeclaRacaoEvento);
            if (eventoR2099 == null)
            {
                throw new Exception($"Não foi possível localizar um evento do tipo R-2099 vinculado ao evento {eventoFechamento.idreiNFdeclaRacaoEvento}.");
            } //if (eventoR2099 == null)
            
            // A transaction is opened only when none is open. The commit and rollback below end
            // whatever transaction is open, including one the caller had begun.
            if(!conexao.InTransaction)
            {
                conexao.BeginTransaction();
            } //if(!conexao.InTransaction)

            try
            {
                conexao.WriteLineLog("ConsultaRetornoFechamento() - Obtem DocumentoEletronicoLote_Documento.", TipoMensagemLog.Debug);
                //Obtém o documento do evento
                DocumentoEletronicoLote_Documento documento = new DrateVio.Virtual.DAL.DocumentoEletronicoLote_Documento(conexao).SelectByReinfEvento2099(eventoFechamento.idreiNFdeclaRacaoEvento);
                // A closing event that no batch document references leaves everything untouched
                // and returns success.
                if (documento != null)
                {
                    conexao.WriteLineLog("ConsultaRetornoFechamento() - Obtem DocumentoEletronicoLote.", TipoMensagemLog.Debug);
                    //Obtém o lote
                    DocumentoEletronicoLote lote = new DrateVio.Virtual.DAL.DocumentoEletronicoLote(conexao).Select(documento.Grupo, documento.Empresa, documento.Uf, documento.TipoDocumento, documento.NumeroLote);
                    if (lote != null)
                    {
                        //Apenas documentos ainda em processamento
                        if (lote.Situacao == 2)
                        {
                            // The configuration is loaded with the batch's group and company,
                            // since this method receives neither.
                            if (!Configuracao.Carregado)
                            {
                                Configuracao.Carregar(lote.Grupo, lote.Empresa);
                            }

                            ConsultasReinf consultasReinf = new ConsultasReinf();
                            // The client certificate comes from the serial in the loaded
                            // configuration, the same source TransmiteReinf uses.
                            System.Security.Cryptography.X509Certificates.X509Certificate2 cert = CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital);
                            consultasReinf.ClientCertificates.Add(cert);
                            // The query endpoint is read with a fixed country, a fixed state and a
                            // fixed pair of codes, not with the batch's UF as GetUrl does. Only
                            // the event's environment changes the URL chosen.
                            Estado_ParametroDocumentoEletronico parametro = new DrateVio.Virtual.DAL.Estado_ParametroDocumentoEletronico(conexao).Select("BRA", "RS", 168, 78);
                            // TipoAmbiente 1 selects the production URL. Any other value, null
                            // included, selects the homologation URL.
                            if (eventoFechamento.TipoAmbiente == 1)
                            {
                                consultasReinf.Url = parametro.URLWebServiceDocumentoEletronicoProducao;
                            }
                            else
                            {
                                consultasReinf.Url = parametro.URLWebServiceDocumentoEletronicoHomologacao;
                            }

                            // An empty URL throws inside the try, so the transaction is rolled
                            // back and a failed result is returned.
                            if (string.IsNullOrEmpty(consultasReinf.Url))
                            {
                                throw new Exception($"Não foi possível obter a URL do serviço para o estado RS, Tipo de Documento {168} e Tipo de Serviço {78}");
                            }

                            conexao.WriteLineLog($"ConsultaRetornoFechamento() - Executa Consulta (TpInsc = {eventoFechamento.Tpinsc}, NrInscContribuinte = {eventoFechamento.nrinscContribuinte}, NrReciboEvento = {eventoFechamento.nrReciboEvento}).", TipoMensagemLog.Debug);
                            // The service takes only the first 8 characters of the registration
                            // number. Punctuation is stripped first, as in the event builders.
                            // Substring throws when the value is shorter than 8.
                            XmlNode responseData = consultasReinf.ConsultaInformacoesConsolidadas(Byte.Parse(eventoFechamento.Tpinsc), Regex.Replace(eventoFechamento.nrinscContribuinte.Trim(), "[^0-9]", "").Substring(0, 8), eventoFechamento.nrReciboEvento.Trim());

                            conexao.WriteLineLog($"ConsultaRetornoFechamento() - Converte Retorno Consulta.", TipoMensagemLog.Debug);
                            // The reply node is mapped onto the totals schema of this layout. Its
                            // cdRetorno then separates a rejected query from an accepted one.
                            v1_04_00.RetornoTotalizadorContribuinte.Reinf reinfRetorno = DrateVio.Virtual.Services.EFDReinf.EFDReinf.ConvertNode<v1_04_00.RetornoTotalizadorContribuinte.Reinf>(responseData, Versao);
                            // Non-zero cdRetorno: the occurrences are stored and the status table
                            // decides the new batch and event states, and no totals are saved.
                            if(reinfRetorno.evtTotalContrib.ideRecRetorno.ideStatus.cdRetorno != 0)
                            {
                                conexao.WriteLineLog($"ConsultaRetornoFechamento() - cdRetorno != 0.", TipoMensagemLog.Debug);
                                lote.CodigoStatusResposta = (int)reinfRetorno.evtTotalContrib.ideRecRetorno.ideStatus.cdRetorno;
                                lote.DescricaoStatusResposta = reinfRetorno.evtTotalContrib.ideRecRetorno.ideStatus.descRetorno;

                                //Salva as ocorrências de retorno
                                foreach (v1_04_00.RetornoTotalizadorContribuinte.TRegistroOcorrencias ocorrencia in reinfRetorno.evtTotalContrib.ideRecRetorno.ideStatus.regOcorrs)
                                {
                                    // One occurrence row per returned occurrence. Its sequence
                                    // comes from GeraSequencia for the batch key plus the document
                                    // sequence, asked once per occurrence.
                                    DocumentoEletronicoLote_Documento_Ocorrencia oOcorrencia = new DocumentoEletronicoLote_Documento_Ocorrencia();

                                    oOcorrencia.CodigoRetorno = ocorrencia.codResp;
                                    oOcorrencia.DescricaoRetorno = ocorrencia.dscResp;
                                    oOcorrencia.DtInc = DateTime.Now;
                                    oOcorrencia.Grupo = lote.Grupo;
                                    oOcorrencia.Empresa = lote.Empresa;
                                    oOcorrencia.Uf = lote.Uf;
                                    oOcorrencia.TipoDocumento = lote.TipoDocumento;
                                    oOcorrencia.NumeroLote = lote.NumeroLote;
                                    oOcorrencia.SequenciaDocumento = documento.Sequencia;
                                    oOcorrencia.Sequencia = new DrateVio.Virtual.DAL.DocumentoEletronicoLote_Documento_Ocorrencia(conexao).GeraSequencia(lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento, lote.NumeroLote, documento.Sequencia);
                                    // Location and type are folded into one text field, since the
                                    // occurrence row has no columns of its own for them.
                                    oOcorrencia.InformacoesAdicionais = $"Local/Erro/Aviso: {ocorrencia.localErroAviso}; Tipo: {ocorrencia.tpOcorr};";

                                    new DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento_Ocorrencia(conexao).Insert(oOcorrencia);

                                    // The status table is searched with the fixed document type
                                    // and the digits of codResp. Example: a code such as AB1234
                                    // becomes 1234. A code with no digits leaves an empty string,
                                    // which Int32.Parse rejects, rolling back every change.
                                    DocumentoEletronicoRetorno codigoRetornoLoteDocumento = new DrateVio.Virtual.DAL.DocumentoEletronicoRetorno(conexao).Select(168, Int32.Parse(Regex.Replace(ocorrencia.codResp, "[^0-9]", "")));
                                    documento.CodigoStatusResposta = Int32.Parse(Regex.Replace(ocorrencia.codResp, "[^0-9]", ""));
                                    documento.DescricaoStatusResposta = ocorrencia.dscResp;
                                    if (codigoRetornoLoteDocumento != null)
                                    {
                                        // Each occurrence that has a table row overwrites the
                                        // batch and event states, so when several occurrences
                                        // match, the last one decides.
                                        if (codigoRetornoLoteDocumento.CodigoStatusLote.HasValue)
                                        {
                                            lote.Situacao = codigoRetornoLoteDocumento.CodigoStatusLote.Value;
                                        }

                                        if (codigoRetornoLoteDocumento.CodigoStatusDocumento.HasValue)
                                        {
                                            eventoFechamento.SituacaoEvento = codigoRetornoLoteDocumento.CodigoStatusDocumento.Value;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                conexao.WriteLineLog($"ConsultaRetornoFechamento() - cdRetorno == 0.", TipoMensagemLog.Debug);
                                conexao.WriteLineLog($"ConsultaRetornoFechamento() - Processa Totalizadores.", TipoMensagemLog.Debug);
                                // Accepted: the closing event is marked 3 before any total is
                                // stored. A later parse failure rolls the whole change back, this
                                // state included.
                                eventoFechamento.SituacaoEvento = 3;
                                
                                //Insere as ocorrências, se houver
                                if(reinfRetorno.evtTotalContrib.ideRecRetorno.ideStatus.regOcorrs != null)
                                {
                                    foreach(v1_04_00.RetornoTotalizadorContribuinte.TRegistroOcorrencias ocorrencia in reinfRetorno.evtTotalContrib.ideRecRetorno.ideStatus.regOcorrs)
                                    {
                                        DocumentoEletronicoLote_Documento_Ocorrencia oOcorrencia = new DocumentoEletronicoLote_Documento_Ocorrencia();
                                        oOcorrencia.CodigoRetorno = ocorrencia.codResp;
                                        oOcorrencia.DescricaoRetorno = ocorrencia.dscResp;
                                        oOcorrencia.DtInc = DateTime.Now;
                                        oOcorrencia.Empresa = documento.Empresa;
                                        oOcorrencia.Grupo = documento.Grupo;
                                        oOcorrencia.Uf = documento.Uf;
                                        oOcorrencia.TipoDocumento = documento.TipoDocumento;
                                        oOcorrencia.InformacoesAdicionais = $"Local/Erro/Aviso: {ocorrencia.localErroAviso}; Tipo ocorrência: {ocorrencia.tpOcorr}";
                                        oOcorrencia.NumeroLote = documento.NumeroLote;
                                        oOcorrencia.SequenciaDocumento = documento.Sequencia;
                                        oOcorrencia.Sequencia = new DrateVio.Virtual.DAL.DocumentoEletronicoLote_Documento_Ocorrencia(conexao).GeraSequencia(documento.Grupo, documento.Empresa, documento.Uf, documento.TipoDocumento, documento.NumeroLote, documento.Sequencia);

                                        new DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento_Ocorrencia(conexao).Insert(oOcorrencia);
                                        
                                        documento.CodigoStatusResposta = (int)reinfRetorno.evtTotalContrib.ideRecRetorno.ideStatus.cdRetorno;
                                        documento.DescricaoStatusResposta = reinfRetorno.evtTotalContrib.ideRecRetorno.ideStatus.descRetorno;
                                        documento.Situacao = 2; //Sucesso
                                    }
                                }
                                
                                // Each total group is optional. Every saved row gets a fresh id
                                // from its own DAL GeraSequencia and points to the R-2099 detail
                                // row.
                                if (reinfRetorno.evtTotalContrib.infoTotalContrib.RComl != null)
                                {
                                    foreach (v1_04_00.RetornoTotalizadorContribuinte.ReinfEvtTotalContribInfoTotalContribRComl totalRetorno in reinfRetorno.evtTotalContrib.infoTotalContrib.RComl)
                                    {
                                        Reinf_Declaracao_Evento_R2099_Sumario_Rcoml totalSalvo = new Reinf_Declaracao_Evento_R2099_Sumario_Rcoml();
                                        totalSalvo.crComl = totalRetorno.CRComl;
                                        totalSalvo.DtInc = DateTime.Now;
                                        totalSalvo.idreiNFdeclaRacaoEventor2099 = eventoR2099.idreiNFdeclaRacaoEventor2099;
                                        totalSalvo.idreiNFdeclaRacaoEventor2099rComl = new DrateVio.Virtual.DAL.Reinf.Reinf_Declaracao_Evento_R2099_Sumario_Rcoml(conexao).GeraSequencia();
                                        // These amounts are parsed with the pt-BR culture, where
                                        // the comma is the decimal separator, whatever the
                                        // server's culture settings. Unparseable text throws and
                                        // rolls back all totals already inserted.
                                        totalSalvo.vlrcrComl = Decimal.Parse(totalRetorno.vlrCRComl, new CultureInfo("pt-BR"));
                                        totalSalvo.vlrcrComlsusp = Decimal.Parse(totalRetorno.vlrCRComlSusp, new CultureInfo("pt-BR"));
                                        new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_R2099_Sumario_Rcoml(conexao).Insert(totalSalvo);
                                    }
                                }

                                // Same pattern as the group above: the code is copied, and the
                                // amount and suspended amount are parsed as pt-BR decimals.
                                if (reinfRetorno.evtTotalContrib.infoTotalContrib.RCPRB != null)
                                {
                                    foreach (v1_04_00.RetornoTotalizadorContribuinte.ReinfEvtTotalContribInfoTotalContribRCPRB totalRetorno in reinfRetorno.evtTotalContrib.infoTotalContrib.RCPRB)
                                    {
                                        Reinf_Declaracao_Evento_R2099_Sumario_Rcprb totalSalvo = new Reinf_Declaracao_Evento_R2099_Sumario_Rcprb();
                                        totalSalvo.crcprb = totalRetorno.CRCPRB;
                                        totalSalvo.DtInc = DateTime.Now;
                                        totalSalvo.idreiNFdeclaRacaoEventor2099 = eventoR2099.idreiNFdeclaRacaoEventor2099;
                                        totalSalvo.idreiNFdeclaRacaoEventor2099rcprb = new DrateVio.Virtual.DAL.Reinf.Reinf_Declaracao_Evento_R2099_Sumario_Rcprb(conexao).GeraSequencia();
                                        totalSalvo.vlrcrcprb = Decimal.Parse(totalRetorno.vlrCRCPRB, new CultureInfo("pt-BR"));
                                        totalSalvo.vlrcrcprbsusp = Decimal.Parse(totalRetorno.vlrCRCPRBSusp, new CultureInfo("pt-BR"));
                                        new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_R2099_Sumario_Rcprb(conexao).Insert(totalSalvo);
                                    }
                                }

                                // The tomador registration is copied as text and its type cast to
                                // int. The five amounts are parsed with pt-BR rules, so a value
                                // such as 1.234,56 reads as 1234.56.
                                if (reinfRetorno.evtTotalContrib.infoTotalContrib.RPrest != null)
                                {
                                    foreach (v1_04_00.RetornoTotalizadorContribuinte.ReinfEvtTotalContribInfoTotalContribRPrest totalRetorno in reinfRetorno.evtTotalContrib.infoTotalContrib.RPrest)
                                    {
                                        Reinf_Declaracao_Evento_R2099_Sumario_Rprest totalSalvo = new Reinf_Declaracao_Evento_R2099_Sumario_Rprest();
                                        totalSalvo.DtInc = DateTime.Now;
                                        totalSalvo.idreiNFdeclaRacaoEventor2099 = eventoR2099.idreiNFdeclaRacaoEventor2099;
                                        totalSalvo.idreiNFdeclaRacaoEventor2099rPrest = new DrateVio.Virtual.DAL.Reinf.Reinf_Declaracao_Evento_R2099_Sumario_Rprest(conexao).GeraSequencia();
                                        totalSalvo.nrinscTomador = totalRetorno.nrInscTomador;
                                        totalSalvo.TpinscTomador = (int)totalRetorno.tpInscTomador;
                                        totalSalvo.vlrTotalBaseret = Decimal.Parse(totalRetorno.vlrTotalBaseRet, new CultureInfo("pt-BR"));
                                        totalSalvo.vlrTotalnretadic = Decimal.Parse(totalRetorno.vlrTotalNRetAdic, new CultureInfo("pt-BR"));
                                        totalSalvo.vlrTotalnreTprInc = Decimal.Parse(totalRetorno.vlrTotalNRetPrinc, new CultureInfo("pt-BR"));
                                        totalSalvo.vlrTotalretadic = Decimal.Parse(totalRetorno.vlrTotalRetAdic, new CultureInfo("pt-BR"));
                                        totalSalvo.vlrTotalreTprInc = Decimal.Parse(totalRetorno.vlrTotalRetPrinc, new CultureInfo("pt-BR"));
                                        new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_R2099_Sumario_Rprest(conexao).Insert(totalSalvo);
                                    }
                                }

                                // Same pattern again. An unparseable amount here undoes every
                                // total already inserted for this reply.
                                if (reinfRetorno.evtTotalContrib.infoTotalContrib.RRecRepAD != null)
                                {
                                    foreach (v1_04_00.RetornoTotalizadorContribuinte.ReinfEvtTotalContribInfoTotalContribRRecRepAD totalRetorno in reinfRetorno.evtTotalContrib.infoTotalContrib.RRecRepAD)
                                    {
                                        Reinf_Declaracao_Evento_R2099_Sumario_Rrecrepad totalSalvo = new Reinf_Declaracao_Evento_R2099_Sumario_Rrecrepad();
                                        totalSalvo.crRecrepad = totalRetorno.CRRecRepAD;
                                        totalSalvo.DtInc = DateTime.Now;
                                        totalSalvo.idreiNFdeclaRacaoEventor2099 = eventoR2099.idreiNFdeclaRacaoEventor2099;
                                        totalSalvo.idreiNFdeclaRacaoEventor2099rRecrepad = new DrateVio.Virtual.DAL.Reinf.Reinf_Declaracao_Evento_R2099_Sumario_Rrecrepad(conexao).GeraSequencia();
                                        totalSalvo.vlrcrRecrepad = Decimal.Parse(totalRetorno.vlrCRRecRepAD, new CultureInfo("pt-BR"));
                                        totalSalvo.vlrcrRecrepadsusp = Decimal.Parse(totalRetorno.vlrCRRecRepADSusp, new CultureInfo("pt-BR"));
                                        new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_R2099_Sumario_Rrecrepad(conexao).Insert(totalSalvo);
                                    }
                                }

                                // Each RTom row is inserted before its details. Its generated id
                                // is then copied into every infoCRTom child, so the children point
                                // to this row and not to the R-2099 row.
                                if (reinfRetorno.evtTotalContrib.infoTotalContrib.RTom != null)
                                {
                                    foreach (v1_04_00.RetornoTotalizadorContribuinte.ReinfEvtTotalContribInfoTotalContribRTom totalRetorno in reinfRetorno.evtTotalContrib.infoTotalContrib.RTom)
                                    {
                                        Reinf_Declaracao_Evento_R2099_Sumario_Rtom totalSalvo = new Reinf_Declaracao_Evento_R2099_Sumario_Rtom();
                                        totalSalvo.CnpjPrEstador = totalRetorno.cnpjPrestador;
                                        totalSalvo.DtInc = DateTime.Now;
                                        totalSalvo.idreiNFdeclaRacaoEventor2099 = eventoR2099.idreiNFdeclaRacaoEventor2099;
                                        totalSalvo.idreiNFdeclaRacaoEventor2099rtom = new DrateVio.Virtual.DAL.Reinf.Reinf_Declaracao_Evento_R2099_Sumario_Rtom(conexao).GeraSequencia();
                                        totalSalvo.vlrTotalBaseret = Decimal.Parse(totalRetorno.vlrTotalBaseRet, new CultureInfo("pt-BR"));
                                        new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_R2099_Sumario_Rtom(conexao).Insert(totalSalvo);

                                        //Informacoes
                                        if(totalRetorno.infoCRTom != null)
                                        {
                                            foreach(v1_04_00.RetornoTotalizadorContribuinte.ReinfEvtTotalContribInfoTotalContribRTomInfoCRTom infoRetorno in totalRetorno.infoCRTom)
                                            {
                                                Reinf_Declaracao_Evento_R2099_Sumario_Rtom_Info totalInfoSalvo = new Reinf_Declaracao_Evento_R2099_Sumario_Rtom_Info();
                                                totalInfoSalvo.CRTom = infoRetorno.CRTom;
                                                totalInfoSalvo.DtInc = DateTime.Now;
                                                // The link to the parent uses the id generated for
                                                // the RTom row just inserted, which is why that id
                                                // has to be created first.
                                                totalInfoSalvo.idreiNFdeclaRacaoEventor2099rtom = totalSalvo.idreiNFdeclaRacaoEventor2099rtom;
                                                totalInfoSalvo.idreiNFdeclaRacaoEventor2099rtomiNFo = new DrateVio.Virtual.DAL.Reinf.Reinf_Declaracao_Evento_R2099_Sumario_Rtom_Info(conexao).GeraSequencia();
                                                totalInfoSalvo.vlrCRTom = Decimal.Parse(infoRetorno.VlrCRTom, new CultureInfo("pt-BR"));
                                                totalInfoSalvo.vlrCRTomsusp = Decimal.Parse(infoRetorno.VlrCRTomSusp, new CultureInfo("pt-BR"));
                                                new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_R2099_Sumario_Rtom_Info(conexao).Insert(totalInfoSalvo);
                                            }
                                        } //if(totalRetorno.infoCRTom != null)
                                    }
                                }

                                // The document becomes 3 unless an occurrence above set it to 2.
                                // Example: one warning occurrence leaves 2; no occurrences give 3.
                                if(documento.Situacao != 2)
                                {
                                    documento.Situacao = 3; //Sucesso
                                }
                                // The document row is saved only in this branch, with the state
                                // and status text chosen above.
                                new DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento(conexao).Update(documento);

                                // With the batch at 3, later calls skip this batch, since they
                                // require state 2.
                                lote.Situacao = 3; //Concluído com sucesso
                            } //if(reinfRetorno.evtTotalContrib.ideRecRetorno.ideStatus.cdRetorno != 0) else
                            // Saved in both branches. In the rejected branch the batch keeps state
                            // 2, and later queries retry it, unless the status table supplied
                            // another batch state.
                            new DrateVio.Virtual.DAL.DocumentoEletronicoLote(conexao).Update(lote);
                            
                            // The closing event's state is saved in both branches: 3 when
                            // accepted, or whatever the status table set when rejected.
                            new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento(conexao).Update(eventoFechamento);
                        } //if (lote.Situacao == 2)
                    } //if (lote != null)
                } //if (documento != null)

                // Reached also when nothing was done, so an open transaction is always ended here.
                if (conexao.InTransaction)
                {
                    conexao.CommitTransaction();
                } //if (conexao.InTransaction)
            } //try
            catch (Exception ex)
            {
                // Built from the exception only, so unlike ProcessaLoteReinf no identifiers are
                // copied into the failed result.
                retorno = new RetornoWSDrateVio(ex);
                if(conexao.InTransaction)
                {
                    conexao.RollbackTransaction();
                } //if(conexao.InTransaction)
            } //catch (Exception ex)

            return retorno;
        }

        #endregion Métodos Públicos

        #region Métodos Privados

        /// <summary>
        /// Serializes the envelope, archives it per batch, sends it with the client certificate to
        /// the URL from GetUrl, archives the raw reply, saves the batch and returns the reply as
        /// the layout's return type. The sent XML is archived before the service call, and the
        /// reply only after the call returns.
        /// </summary>
        private v1_04_00.RetornoLoteEventos.Reinf TransmiteReinf(v1_04_00.EnvioLoteEventos.Reinf reinf, DocumentoEletronicoLote lote)
        {
            conexao.WriteLineLog("TransmiteReinf()", TipoMensagemLog.Debug);
            
            // The shared Serializador builds the serializer for this layout's namespaces. The same
            // Versao is passed when the reply is converted below.
            XmlSerializer serializer = DrateVio.Virtual.Services.EFDReinf.EFDReinf.Serializador(typeof(v1_04_00.EnvioLoteEventos.Reinf), Versao);
            MemoryStream memoryStream = new MemoryStream();
            StreamWriter streamWriter = new StreamWriter(memoryStream, Encoding.UTF8);
            XmlDocument xmlDocumentSoap = new XmlDocument();

            serializer.Serialize(streamWriter, reinf);           

            // Rewinds the stream so the reader starts at the beginning of what was just written.
            // The text is then parsed into a document whose root element is both archived and
            // sent.
            memoryStream.Seek(0, SeekOrigin.Begin);
            var reader = new StreamReader(memoryStream, Encoding.UTF8);

            xmlDocumentSoap.LoadXml(reader.ReadToEnd());

            // The client certificate comes from the serial in the loaded configuration, so
            // Configuracao must be loaded before this runs.
            System.Security.Cryptography.X509Certificates.X509Certificate2 cert = CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital);
            RecepcaoLoteReinf recepcaoLoteReinf = new RecepcaoLoteReinf();
            recepcaoLoteReinf.ClientCertificates.Add(cert);
            // GetUrl reads this.lote and reinf_Declaracao, which ProcessaLoteReinf sets before
            // calling this method.
            recepcaoLoteReinf.Url = GetUrl();
            
            // The send time is stamped before the call and written to the database with the Update
            // after the reply.
            lote.DtEnvio = DateTime.Now;
            bool incluir = false;
            XmlDocumentoEletronicoLote xmlEnvio = new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao).Select(lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento, lote.NumeroLote);
            // A missing row, or one returned with Grupo 0, counts as absent and is inserted.
            // Otherwise the existing archive for this batch is overwritten, so a resend keeps only
            // the latest pair of XMLs.
            if(xmlEnvio == null || xmlEnvio?.Grupo == 0)
            {
                xmlEnvio = new XmlDocumentoEletronicoLote();
                incluir = true;
            }
            xmlEnvio.DtInc = DateTime.Now;
            xmlEnvio.Empresa = lote.Empresa;
            xmlEnvio.Grupo = lote.Grupo;
            xmlEnvio.NumeroLote = lote.NumeroLote;
            xmlEnvio.TipoDocumento = lote.TipoDocumento;
            xmlEnvio.Uf = lote.Uf;
            // Stored before the service call, so the sent envelope is kept even when the call
            // throws.
            xmlEnvio.XmlEnvio = xmlDocumentSoap.DocumentElement.OuterXml;

            if (incluir)
                new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao).Insert(xmlEnvio);
            else
                new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao).Update(xmlEnvio);

            // The service takes the signed envelope's root element and returns the processing
            // reply as a node.
            XmlNode retornoProcessamento = recepcaoLoteReinf.ReceberLoteEventos(xmlDocumentSoap.DocumentElement);

            // The raw reply is archived before it is converted, so it stays available even when
            // the conversion below fails.
            xmlEnvio.XmlRetornoProcessamento = retornoProcessamento.OuterXml;
            new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao).Update(xmlEnvio);
            new DrateVio.Virtual.BLL.DocumentoEletronicoLote(conexao).Update(lote);

            // Converted with the same layout as the request. ProcessaRetornoEnvioLoteEvento reads
            // its status and per-event entries.
            return DrateVio.Virtual.Services.EFDReinf.EFDReinf.ConvertNode<v1_04_00.RetornoLoteEventos.Reinf>(retornoProcessamento, Versao);
        }

        /// <summary>
        /// Applies the service reply inside a transaction. A rejected batch records batch-level
        /// occurrences and moves the batch to 5. On acceptance, each returned event is matched to
        /// its local event and batch document, and their codes, states and receipt numbers are set.
        /// The batch then gets situacaoFinalLote. Any failure rolls back and is rethrown to
        /// ProcessaLoteReinf.
        /// </summary>
        private void ProcessaRetornoEnvioLoteEvento(v1_04_00.RetornoLoteEventos.Reinf retornoReinf, DocumentoEletronicoLote lote, int situacaoFinalLote = 3)
        {
            conexao.WriteLineLog("ProcessaRetornoEnvioLoteEvento()", TipoMensagemLog.Debug);
            
            if(!conexao.InTransaction)
            {
                conexao.BeginTransaction();
            }
            try
            {
                //Atualiza situações
                lote.CodigoStatusResposta = Int32.Parse(retornoReinf.retornoLoteEventos.status.cdStatus);
                // The batch code above is parsed from text, so a non-numeric cdStatus throws and
                // rolls back. The description is copied as is.
                lote.DescricaoStatusResposta = retornoReinf.retornoLoteEventos.status.descRetorno;

                //Erro geral
                if (retornoReinf.retornoLoteEventos.status.cdStatus != "0")
                {
                    // Any cdStatus other than the exact text 0 counts as a rejected batch. Its
                    // batch-level occurrences are stored and no event is touched.
                    lote.CodigoStatusResposta = Int32.Parse(retornoReinf.retornoLoteEventos.status.cdStatus);
                    lote.DescricaoStatusResposta = retornoReinf.retornoLoteEventos.status.descRetorno;

                    // These occurrences go to the batch-level table, with sequences keyed by the
                    // batch alone, apart from the per-document occurrences.
                    foreach (var registroOcorrencia in retornoReinf.retornoLoteEventos.status.dadosRegistroOcorrenciaLote)
                    {
                        DocumentoEletronicoLote_Ocorrencia ocorrencia = new DocumentoEletronicoLote_Ocorrencia();
                        ocorrencia.CodigoRetorno = registroOcorrencia.codigo;
                        ocorrencia.DescricaoRetorno = registroOcorrencia.descricao;
                        ocorrencia.DtInc = DateTime.Now;
                        ocorrencia.Empresa = lote.Empresa;
                        ocorrencia.Grupo = lote.Grupo;
                        ocorrencia.Uf = lote.Uf;
                        ocorrencia.TipoDocumento = lote.TipoDocumento;
                        ocorrencia.NumeroLote = lote.NumeroLote;
                        ocorrencia.InformacoesAdicionais = $"Local/Erro/Aviso: {registroOcorrencia.localizacaoErroAviso}; Tipo: {registroOcorrencia.tipo};";
                        ocorrencia.Sequencia = new DrateVio.Virtual.DAL.DocumentoEletronicoLote_Ocorrencia(conexao).GeraSequencia(lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento, lote.NumeroLote);
                        new DrateVio.Virtual.BLL.DocumentoEletronicoLote_Ocorrencia(conexao).Insert(ocorrencia);
                    }

                    lote.Situacao = 5; //Concluído com erros
                } //if (retornoReinf.retornoLoteEventos.status.cdStatus != "0")
                else
                {
                    // Accepted batch: each returned entry holds its own totalizer XML in Any. It
                    // is converted to the per-event schema and matched to the local event by its
                    // id within the cached declaration.
                    foreach(v1_04_00.RetornoLoteEventos.TArquivoReinf arquivo in retornoReinf.retornoLoteEventos.retornoEventos.evento)
                    {
                        v1_04_00.RetornoTotalizadorEvento.Reinf reinf = DrateVio.Virtual.Services.EFDReinf.EFDReinf.ConvertNode<v1_04_00.RetornoTotalizadorEvento.Reinf>(arquivo.Any, Versao);

                        // The declaration here is the one cached by ProcessaLoteReinf. An id with
                        // no local event is skipped, and its document keeps its previous state.
                        Reinf_Declaracao_Evento eventoLocalizar = new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento(conexao).SelectByIdEvento(this.reinf_Declaracao.idreiNFdeclaRacao, reinf.evtTotal.infoRecEv.idEv);

                        if (eventoLocalizar != null)
                        {
                            // The batch document is found by the batch key plus the local event
                            // id, the reverse of the mapping ObtemEvento made when building.
                            DocumentoEletronicoLote_Documento documento = new DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento(conexao).SelectByReinfEvento(lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento, lote.NumeroLote, eventoLocalizar.idreiNFdeclaRacaoEvento);
                            bool situacaoPorOcorrencia = false;

                            if (documento != null)
                            {
                                // Cleared so that only this reply's occurrences set a code. When
                                // none set one, the check below turns the null into 100.
                                documento.CodigoStatusResposta = null;
                                documento.DescricaoStatusResposta = null;
                                if (reinf.evtTotal.ideRecRetorno.ideStatus.regOcorrs != null)
                                {
                                    foreach (v1_04_00.RetornoTotalizadorEvento.TRegistroOcorrencias ocorrencia in reinf.evtTotal.ideRecRetorno.ideStatus.regOcorrs)
                                    {
                                        //Caso seja uma ocorrência relativa ao aviso de processamento aguardar o retorno da consulta. Continue...
                                        if (ocorrencia.codResp != "MS0022")
                                        {
                                            DocumentoEletronicoLote_Documento_Ocorrencia oOcorrencia = new DocumentoEletronicoLote_Documento_Ocorrencia();
                                            oOcorrencia.CodigoRetorno = ocorrencia.codResp;
                                            oOcorrencia.DescricaoRetorno = ocorrencia.dscResp;
                                            oOcorrencia.DtInc = DateTime.Now;
                                            oOcorrencia.Grupo = lote.Grupo;
                                            oOcorrencia.Empresa = lote.Empresa;
                                            oOcorrencia.Uf = lote.Uf;
                                            oOcorrencia.TipoDocumento = lote.TipoDocumento;
                                            oOcorrencia.NumeroLote = lote.NumeroLote;
                                            oOcorrencia.SequenciaDocumento = documento.Sequencia;
                                            oOcorrencia.Sequencia = new DrateVio.Virtual.DAL.DocumentoEletronicoLote_Documento_Ocorrencia(conexao).GeraSequencia(lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento, lote.NumeroLote, documento.Sequencia);
                                            oOcorrencia.InformacoesAdicionais = $"Local/Erro/Aviso: {ocorrencia.localErroAviso}; Tipo: {ocorrencia.tpOcorr};";

                                            new DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento_Ocorrencia(conexao).Insert(oOcorrencia);

                                            // The status table is searched by the fixed document
                                            // type and the digits of codResp. Example: AB1234
                                            // becomes 1234. A code without digits makes
                                            // Int32.Parse throw and rolls back the whole reply.
                                            DocumentoEletronicoRetorno retorno = new DrateVio.Virtual.DAL.DocumentoEletronicoRetorno(conexao).Select(168, Int32.Parse(Regex.Replace(ocorrencia.codResp, "[^0-9]", "")));
                                            documento.CodigoStatusResposta = Int32.Parse(Regex.Replace(ocorrencia.codResp, "[^0-9]", ""));
                                            // The description is the overall event status. The
                                            // occurrence's own text goes to the occurrence row
                                            // above.
                                            documento.DescricaoStatusResposta = reinf.evtTotal.ideRecRetorno.ideStatus.descRetorno;
                                            // When the numeric part of the code has no row in
                                            // DocumentoEletronicoRetorno, the document falls back
                                            // to state 2. The check below keeps the state set
                                            // here.
                                            documento.Situacao = retorno?.CodigoStatusDocumento ?? 2; //Sucesso com atenção
                                            // Marks that an occurrence chose the state, so the
                                            // generic success state below does not replace it.
                                            situacaoPorOcorrencia = true;
                                        }
                                    } //foreach (v1_04_00.RetornoTotalizadorEvento.TRegistroOcorrencias ocorrencia in reinf.evtTotal.ideRecRetorno.ideStatus.regOcorrs)
                                }
                            } //if (documento != null)

                            // A state set by an occurrence, or a state of 2, is kept. Any other
                            // value becomes 3.
                            if (!situacaoPorOcorrencia && documento.Situacao != 2)
                            {
                                documento.Situacao = 3; //Concluído com sucesso
                            }

                            // Example: a reply whose only occurrence is the skipped processing
                            // notice leaves the code null, so it becomes 100 with Sucesso. A
                            // warning whose digits give 123 keeps 123 and marks the event 2.
                            if (documento.CodigoStatusResposta == null || documento.CodigoStatusResposta == 0)
                            {
                                documento.CodigoStatusResposta = 100;
                                documento.DescricaoStatusResposta = "Sucesso";

                                //Caso seja o evento de fechamento, aguardar retorno para considerar documento R-2099.
                                if (eventoLocalizar.TipoEvento == "R-2099")
                                {
                                    //Processado - Inicia o processamento dele
                                    eventoLocalizar.SituacaoEvento = 1;
                                }
                                else
                                {
                                    eventoLocalizar.SituacaoEvento = 3;
                                }
                            } //if (documento.CodigoStatusResposta == null || documento.CodigoStatusResposta == 0)
                            else
                            {
                                // Any non-zero code marks the event 2, even when the occurrence
                                // mapped the document to a success-with-attention state.
                                eventoLocalizar.SituacaoEvento = 2; //Concluído com Erros
                            }

                            // The R-2099 event stores the delivery protocol, which
                            // ConsultaRetornoFechamento later sends as nrReciboEvento. Other
                            // events store the base file receipt. A missing part of the reply
                            // leaves null through the null-conditional chain.
                            if (eventoLocalizar.TipoEvento == "R-2099")
                            {
                                eventoLocalizar.nrReciboEvento = reinf?.evtTotal?.infoRecEv?.nrProtEntr;
                            } //if (eventoLocalizar.TipoEvento == "R-2099")
                            else
                            {
                                eventoLocalizar.nrReciboEvento = reinf?.evtTotal?.infoTotal?.nrRecArqBase;
                            } //if (eventoLocalizar.TipoEvento != "R-2099") else

                            // Document and event are saved together for each matched entry, inside
                            // the same transaction as the batch.
                            new DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento(conexao).Update(documento);
                            new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento(conexao).Update(eventoLocalizar);
                        } //if (eventoLocalizar != null)
                    } //foreach(v1_04_00.RetornoLoteEventos.TArquivoReinf arquivo in retornoReinf.retornoLoteEventos.retornoEventos.evento)
                    // Set only on acceptance: 2 when the batch held an R-2099 event, 3 otherwise,
                    // whatever states the individual documents received.
                    lote.Situacao = situacaoFinalLote;
                } //if (retornoReinf.retornoLoteEventos.status.cdStatus != "0") else
                // The reply time is set in both branches, and the batch is saved once with its
                // final state and status.
                lote.DtResposta = DateTime.Now;
                new DrateVio.Virtual.BLL.DocumentoEletronicoLote(conexao).Update(lote);

                // Ends the transaction opened above or one the caller had open.
                if (conexao.InTransaction)
                {
                    conexao.CommitTransaction();
                } //if (conexao.InTransaction)
            } //try
            catch
            {
                if (conexao.InTransaction)
                {
                    conexao.RollbackTransaction();
                } //if (conexao.InTransaction)
                // Rethrown after rollback, so ProcessaLoteReinf turns it into a failed result with
                // the batch identifiers.
                throw;
            } //catch
        } //private void ProcessaRetornoEnvioLoteEvento(Reinf retornoReinf, DocumentoEletronicoLote lote, int situacaoFinalLote = 3)

        /// <summary>
        /// Obtém a URL do serviço que será consumido.
        /// </summary>
        /// <returns></returns>
        private string GetUrl()
        {
            // The send endpoint is read by country, the loaded batch's UF and a fixed pair of
            // codes, a different pair from the one ConsultaRetornoFechamento uses. It needs
            // this.lote, which ProcessaLoteReinf sets.
            Estado_ParametroDocumentoEletronico parametro = new DrateVio.Virtual.DAL.Estado_ParametroDocumentoEletronico(conexao).Select("BRA", this.lote.Uf, 168, 63);
            string sUrl = "";

            // The environment comes from the cached declaration: 1 selects production, and any
            // other value selects homologation.
            if (reinf_Declaracao.TipoAmbiente == 1)
            {
                sUrl = parametro?.URLWebServiceDocumentoEletronicoProducao;
            } //if (reinf_Declaracao.TipoAmbiente == 1)
            else
            {
                sUrl = parametro?.URLWebServiceDocumentoEletronicoHomologacao;
            } //if (reinf_Declaracao.TipoAmbiente == 1) else

            // A missing parameter row gives null through the null-conditional and ends here as
            // well, with the batch's UF in the message.
            if (string.IsNullOrEmpty(sUrl))
            {
                throw new Exception($"Não foi possível obter a url para UF {this.lote.Uf} e serviço {63}");
            } //if (string.IsNullOrEmpty(sUrl))

            return sUrl;
        } //private string GetUrl()

        #region Eventos

        /// <summary>
        /// Processa Evento R-1000
        /// </summary>
        /// <param name="declaracao"></param>
        /// <param name="evento"></param>
        /// <returns></returns>
        private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR1000(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)
        {
            // Builds the contributor information event. It has no indRetif or perApur. The detail
            // row's Operacao picks inclusion (I), alteration (A) or exclusion (E). Any other code
            // leaves infoContri with no Item.
            conexao.WriteLineLog($"ProcessaR1000() IdReinfDeclaracaoEvento: {evento.idreiNFdeclaRacaoEvento}.", TipoMensagemLog.Debug);
            
            //Busca informações adicionais do evento
            Reinf_Declaracao_Evento_R1000 r1000 = new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_R1000(conexao).SelectByEvento(evento.idreiNFdeclaRacaoEvento);
            if (r1000 == null)
            {
                throw new Exception($"Não há um evento R-1000 relacionado com o evento {evento.idreiNFdeclaRacaoEvento}.");
            }

            //Adiciona software house
            Aboutvalsalio softwarehouse = new DrateVio.Virtual.BLL.Aboutvalsalio(conexao).Select(1);
            if (softwarehouse == null)
            {
                throw new Exception($"Não foi possível obter os dados da software house.");
            }

            //Inicia o XML do evento
            v1_04_00.EvtInfoContribuinte.Reinf reinf = new v1_04_00.EvtInfoContribuinte.Reinf();
            reinf.evtInfoContri = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContri();
            reinf.evtInfoContri.id = evento.idEvento;
            reinf.evtInfoContri.ideEvento = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriIdeEvento();
            // Value throws when TipoAmbiente is null. procEmi is parsed from text as an unsigned
            // number.
            reinf.evtInfoContri.ideEvento.tpAmb = (uint)evento.TipoAmbiente.Value;
            reinf.evtInfoContri.ideEvento.procEmi = UInt32.Parse(evento.procEmi); //Versão do Método
            reinf.evtInfoContri.ideEvento.verProc = evento.verproc.Trim();
            reinf.evtInfoContri.ideContri = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriIdeContri();
            reinf.evtInfoContri.ideContri.tpInsc = Byte.Parse(evento.Tpinsc);
            // Digits only, first eight kept. Example: 12.345.678/0001-90 becomes 12345678000190
            // and then 12345678. Fewer than eight digits makes Substring throw.
            reinf.evtInfoContri.ideContri.nrInsc = Regex.Replace(evento.nrinscContribuinte.Trim(), "[^0-9]", "").Substring(0, 8);
            reinf.evtInfoContri.infoContri = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContri();

            //Evento de inclusão
            if (r1000.Operacao == "I")
            {
                v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriInclusao infoContriInclusao = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriInclusao();
                infoContriInclusao.idePeriodo = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriInclusaoIdePeriodo();
                infoContriInclusao.idePeriodo.iniValid = r1000.perinivalid.Trim();
                // The end of validity is written only when present, so an open-ended period sends
                // no fimValid.
                if (!string.IsNullOrEmpty(r1000.perFimvalid))
                {
                    infoContriInclusao.idePeriodo.fimValid = r1000.perFimvalid.Trim();
                }
                infoContriInclusao.infoCadastro = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriInclusaoInfoCadastro();
                infoContriInclusao.infoCadastro.classTrib = r1000.ClassificacaoTributaria.Trim();
                infoContriInclusao.infoCadastro.indEscrituracao = UInt32.Parse(r1000.inDEscrituracao);
                infoContriInclusao.infoCadastro.indDesoneracao = UInt32.Parse(r1000.inddesoneRacao);
                infoContriInclusao.infoCadastro.indAcordoIsenMulta = UInt32.Parse(r1000.indaCordoisenMulta);
                // indSitPJ is sent only when tpInsc is 1. Setting the Specified flag is what makes
                // XmlSerializer write the value; without it the member is left out.
                if (reinf.evtInfoContri.ideContri.tpInsc == 1)
                {
                    infoContriInclusao.infoCadastro.indSitPJ = (uint)r1000.Situacaopj;
                    infoContriInclusao.infoCadastro.indSitPJSpecified = true;
                } //if (reinf.evtInfoContri.ideContri.tpInsc == 1)
                infoContriInclusao.infoCadastro.contato = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriInclusaoInfoCadastroContato();
                infoContriInclusao.infoCadastro.contato.nmCtt = r1000.Nomectt.Trim();
                infoContriInclusao.infoCadastro.contato.cpfCtt = r1000.Cpfctt.Trim();
                infoContriInclusao.infoCadastro.contato.foneFixo = r1000.FoneFixoctt.Trim();
                // The mobile phone is optional: a null value stays null, while the other contact
                // fields are trimmed directly.
                infoContriInclusao.infoCadastro.contato.foneCel = r1000.Fonecelctt?.Trim();
                infoContriInclusao.infoCadastro.contato.email = r1000.Emailctt.Trim();

                List<v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriInclusaoInfoCadastroSoftHouse> dadosSoftwareHouse = new List<v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriInclusaoInfoCadastroSoftHouse>();
                v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriInclusaoInfoCadastroSoftHouse softwarehouseXml = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriInclusaoInfoCadastroSoftHouse();
                // For an inclusion the software house CNPJ is sent digits only. The alteration
                // block does the same.
                softwarehouseXml.cnpjSoftHouse = Regex.Replace(softwarehouse.CnpjsoftwarehouSereiNF.Trim(), "[^0-9]", "");
                softwarehouseXml.nmRazao = softwarehouse.RazaoSocialshreiNF.Trim();
                softwarehouseXml.nmCont = softwarehouse.NomeContatoshreiNF.Trim();
                softwarehouseXml.telefone = softwarehouse.TelefoneContatoshreiNF.Trim();
                softwarehouseXml.email = softwarehouse.EmailContatoshreiNF.Trim();
                dadosSoftwareHouse.Add(softwarehouseXml);
                // The array always holds exactly one software house entry.
                infoContriInclusao.infoCadastro.softHouse = dadosSoftwareHouse.ToArray();

                reinf.evtInfoContri.infoContri.Item = infoContriInclusao;
            } //if (r1000.Operacao == "I")

            //Evento de alteração
            if (r1000.Operacao == "A")
            {
                v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriAlteracao infoContriAlteracao = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriAlteracao();
                infoContriAlteracao.idePeriodo = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriAlteracaoIdePeriodo();
                infoContriAlteracao.idePeriodo.iniValid = r1000.perinivalid.Trim();
                // Alteration mirrors the inclusion fields, but reads each one through
                // null-conditionals. A null numeric code still reaches UInt32.Parse.
                if (!string.IsNullOrEmpty(r1000?.perFimvalid?.Trim()))
                {
                    infoContriAlteracao.idePeriodo.fimValid = r1000.perFimvalid.Trim();
                }
                infoContriAlteracao.infoCadastro = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriAlteracaoInfoCadastro();
                infoContriAlteracao.infoCadastro.classTrib = r1000?.ClassificacaoTributaria?.Trim();
                infoContriAlteracao.infoCadastro.indEscrituracao = UInt32.Parse(r1000?.inDEscrituracao?.Trim());
                infoContriAlteracao.infoCadastro.indDesoneracao = UInt32.Parse(r1000?.inddesoneRacao?.Trim());
                infoContriAlteracao.infoCadastro.indAcordoIsenMulta = UInt32.Parse(r1000?.indaCordoisenMulta?.Trim());
                if (reinf.evtInfoContri.ideContri.tpInsc == 1)
                {
                    infoContriAlteracao.infoCadastro.indSitPJ = (uint)r1000.Situacaopj;
                    infoContriAlteracao.infoCadastro.indSitPJSpecified = true;
                } //if (reinf.evtInfoContri.ideContri.tpInsc == 1)
                infoContriAlteracao.infoCadastro.contato = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriAlteracaoInfoCadastroContato();
                infoContriAlteracao.infoCadastro.contato.nmCtt = r1000?.Nomectt?.Trim();
                infoContriAlteracao.infoCadastro.contato.cpfCtt = r1000?.Cpfctt?.Trim();
                infoContriAlteracao.infoCadastro.contato.foneFixo = r1000?.FoneFixoctt?.Trim();
                infoContriAlteracao.infoCadastro.contato.foneCel = r1000?.Fonecelctt?.Trim();
                infoContriAlteracao.infoCadastro.contato.email = r1000?.Emailctt?.Trim();

                List<v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriAlteracaoInfoCadastroSoftHouse> dadosSoftwareHouse = new List<v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriAlteracaoInfoCadastroSoftHouse>();
                v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriAlteracaoInfoCadastroSoftHouse softwarehouseXml = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriAlteracaoInfoCadastroSoftHouse();
                // A null CNPJ stays null. Otherwise only its digits are sent, as in the inclusion
                // block.
                softwarehouseXml.cnpjSoftHouse = softwarehouse?.CnpjsoftwarehouSereiNF == null ? null : Regex.Replace(softwarehouse.CnpjsoftwarehouSereiNF.Trim(), "[^0-9]", "");
                softwarehouseXml.nmRazao = softwarehouse?.RazaoSocialshreiNF?.Trim();
                softwarehouseXml.nmCont = softwarehouse?.NomeContatoshreiNF?.Trim();
                softwarehouseXml.telefone = softwarehouse?.TelefoneContatoshreiNF?.Trim();
                softwarehouseXml.email = softwarehouse?.EmailContatoshreiNF?.Trim();
                dadosSoftwareHouse.Add(softwarehouseXml);
                infoContriAlteracao.infoCadastro.softHouse = dadosSoftwareHouse.ToArray();

                // Filled from the same start and end periods as idePeriodo, so both blocks carry
                // identical validity.
                infoContriAlteracao.novaValidade = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriAlteracaoNovaValidade();
                infoContriAlteracao.novaValidade.iniValid = r1000?.perinivalid?.Trim();
                if (!string.IsNullOrEmpty(r1000?.perFimvalid?.Trim()))
                {
                    infoContriAlteracao.novaValidade.fimValid = r1000.perFimvalid.Trim();
                } //if (!string.IsNullOrEmpty(r1000?.perFimvalid?.Trim()))

                reinf.evtInfoContri.infoContri.Item = infoContriAlteracao;
            } //if (r1000.Operacao == "A")

            //Evento de exclusão
            if (r1000.Operacao == "E")
            {
                // An exclusion sends only the period it removes: start, plus the end when present.
                v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriExclusao infoContriExclusao = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriExclusao();
                infoContriExclusao.idePeriodo = new v1_04_00.EvtInfoContribuinte.ReinfEvtInfoContriInfoContriExclusaoIdePeriodo();
                infoContriExclusao.idePeriodo.iniValid = r1000.perinivalid.Trim();
                if (!string.IsNullOrEmpty(r1000.perFimvalid?.Trim()))
                {
                    infoContriExclusao.idePeriodo.fimValid = r1000.perFimvalid.Trim();
                } //if (!string.IsNullOrEmpty(r1000.perFimvalid?.Trim()))

                reinf.evtInfoContri.infoContri.Item = infoContriExclusao;
            }

            //Assina.
            DrateVio.Virtual.Services.EFDReinf.EFDReinf efdReinf = new DrateVio.Virtual.Services.EFDReinf.EFDReinf(conexao);
            // The shared helper signs the event for this layout with the declaration's group and
            // company. The envelope entry pairs the signed root element with the same id written
            // inside the XML.
            XmlDocument xmlReinf = efdReinf.AssinaEvento(declaracao.Grupo, declaracao.Empresa, reinf, Versao);

            return new v1_04_00.EnvioLoteEventos.TArquivoeReinf { id = reinf.evtInfoContri.id, Any = xmlReinf.DocumentElement };
        } //private EnvioLoteEventos.TArquivoeReinf ProcessaR1000(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)

        /// <summary>
        /// Processa Evento R-1070
        /// </summary>
        /// <param name="declaracao"></param>
        /// <param name="evento"></param>
        /// <returns></returns>
        private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR1070(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)
        {
            // Always throws, so a batch with this event fails in ProcessaLoteReinf before anything
            // is sent.
            throw new Exception("Evento R-1070 não implementado.");
        }

        /// <summary>
        /// Processa Evento R-2010
        /// </summary>
        /// <param name="declaracao"></param>
        /// <param name="evento"></param>
        /// <returns></returns>
        private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR2010(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)
        {
            // Builds the services-taken event from the detail row, its notes and each note's
            // service types, all read by the event id.
            conexao.WriteLineLog($"ProcessaR2010() IdReinfDeclaracaoEvento: {evento.idreiNFdeclaRacaoEvento}.", TipoMensagemLog.Debug);
            
            //Informações do serviço tomado
            Reinf_Declaracao_Evento_R2010 r2010 = new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_R2010(conexao).SelectByEvento(evento.idreiNFdeclaRacaoEvento);
            if (r2010 == null)
            {
                throw new Exception($"Não foi possível obter os dados do evento 2010 com código {evento.idreiNFdeclaRacaoEvento}.");
            }

            //Notas do evento
            List<Reinf_Declaracao_Evento_NFs> notasFiscais = new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_NFs(conexao).SelectByEvento(evento.idreiNFdeclaRacaoEvento);
            // At least one note is required; the event is not built without notes.
            if (notasFiscais == null || notasFiscais.Count() == 0)
            {
                throw new Exception($"Não há notas fiscais vinculadas ao evento {evento.idreiNFdeclaRacaoEvento}.");
            }

            //Inicia o XML do evento
            v1_04_00.EvtTomadorServicos.Reinf reinf = new v1_04_00.EvtTomadorServicos.Reinf();
            reinf.evtServTom = new v1_04_00.EvtTomadorServicos.ReinfEvtServTom();
            reinf.evtServTom.id = evento.idEvento;
            reinf.evtServTom.ideEvento = new v1_04_00.EvtTomadorServicos.ReinfEvtServTomIdeEvento();
            // indRetif is parsed from text. Only the value 2 adds the receipt of the event being
            // rectified.
            reinf.evtServTom.ideEvento.indRetif = Byte.Parse(evento.indretif.Trim()); //1 - Original, 2 - Retificadora
            if (reinf.evtServTom.ideEvento.indRetif == 2)
            {
                reinf.evtServTom.ideEvento.nrRecibo = evento.nrReciboretif.Trim();
            } //if (reinf.evtServTom.ideEvento.indRetif == 2)
            reinf.evtServTom.ideEvento.perApur = evento.perapur.Trim();
            reinf.evtServTom.ideEvento.tpAmb = (uint)evento.TipoAmbiente.Value;
            reinf.evtServTom.ideEvento.procEmi = Byte.Parse(evento.procEmi.Trim());
            reinf.evtServTom.ideEvento.verProc = evento.verproc.Trim();
            reinf.evtServTom.ideContri = new v1_04_00.EvtTomadorServicos.ReinfEvtServTomIdeContri();
            reinf.evtServTom.ideContri.tpInsc = Byte.Parse(evento.Tpinsc.Trim());
            reinf.evtServTom.ideContri.nrInsc = Regex.Replace(evento.nrinscContribuinte.Trim(), "[^0-9]", "").Substring(0, 8);
            reinf.evtServTom.infoServTom = new v1_04_00.EvtTomadorServicos.ReinfEvtServTomInfoServTom();
            reinf.evtServTom.infoServTom.ideEstabObra = new v1_04_00.EvtTomadorServicos.ReinfEvtServTomInfoServTomIdeEstabObra();
            reinf.evtServTom.infoServTom.ideEstabObra.tpInscEstab = Byte.Parse(r2010.Tpinscestab.Trim()); //1 -  CNPJ
            reinf.evtServTom.infoServTom.ideEstabObra.nrInscEstab = r2010.nrinscestab.Trim();
            reinf.evtServTom.infoServTom.ideEstabObra.indObra = Byte.Parse(r2010.indObra.Trim()); //1 - Obra de Construção Civil, 2 - Obras apenas de instalação, demolição ou reparo em geral. 3 - Outras Obras.
            reinf.evtServTom.infoServTom.ideEstabObra.idePrestServ = new v1_04_00.EvtTomadorServicos.ReinfEvtServTomInfoServTomIdeEstabObraIdePrestServ();
            reinf.evtServTom.infoServTom.ideEstabObra.idePrestServ.cnpjPrestador = r2010.CnpjPrEstador.Trim();
            // Amounts use the pattern #0.00, then any dot becomes a comma. Example: 1234.5 gives
            // 1234.50 and then 1234,50; under a comma culture it is already 1234,50. No grouping
            // separator is written, and null gives 0,00.
            reinf.evtServTom.infoServTom.ideEstabObra.idePrestServ.vlrTotalBruto = (r2010.vlrTotalBruto ?? 0).ToString("#0.00").Replace(".", ",");
            reinf.evtServTom.infoServTom.ideEstabObra.idePrestServ.vlrTotalBaseRet = (r2010.vlrTotalBaseret ?? 0).ToString("#0.00").Replace(".", ",");
            reinf.evtServTom.infoServTom.ideEstabObra.idePrestServ.vlrTotalRetPrinc = (r2010.vlrTotalreTprInc ?? 0).ToString("#0.00").Replace(".", ",");
            reinf.evtServTom.infoServTom.ideEstabObra.idePrestServ.vlrTotalRetAdic = (r2010.vlrTotalretadic ?? 0).ToString("#0.00").Replace(".", ",");
            reinf.evtServTom.infoServTom.ideEstabObra.idePrestServ.vlrTotalNRetPrinc = (r2010.vlrTotalnreTprInc ?? 0).ToString("#0.00").Replace(".", ",");
            reinf.evtServTom.infoServTom.ideEstabObra.idePrestServ.vlrTotalNRetAdic = (r2010.vlrTotalnretadic ?? 0).ToString("#0.00").Replace(".", ",");
            // indCPRB is parsed from its stored text and must fit in a byte.
            reinf.evtServTom.infoServTom.ideEstabObra.idePrestServ.indCPRB = Byte.Parse(r2010.indcprb.Trim()); //0 - Não submetida à CPRB, 1 - Submetida ã CPRB
            List<v1_04_00.EvtTomadorServicos.ReinfEvtServTomInfoServTomIdeEstabObraIdePrestServNfs> notasXml = new List<v1_04_00.EvtTomadorServicos.ReinfEvtServTomInfoServTomIdeEstabObraIdePrestServNfs>();
            foreach(Reinf_Declaracao_Evento_NFs notaFiscal in notasFiscais)
            {
                v1_04_00.EvtTomadorServicos.ReinfEvtServTomInfoServTomIdeEstabObraIdePrestServNfs nf = new v1_04_00.EvtTomadorServicos.ReinfEvtServTomInfoServTomIdeEstabObraIdePrestServNfs();
                nf.serie = notaFiscal.Seriedocto.Trim();
                nf.numDocto = notaFiscal.numdocto.Trim();
                // A note without an issue date stops the event, and with it the whole batch,
                // naming the note number.
                if(notaFiscal.DtEmissaoNF == null)
                {
                    throw new Exception($"A nota fiscal {nf.numDocto}, não possui data de emissão preenchida.");
                } //if(notaFiscal.DtEmissaoNF == null)
                nf.dtEmissaoNF = notaFiscal.DtEmissaoNF.Value;
                nf.vlrBruto = (notaFiscal.vlrBruto ?? 0).ToString("#0.00").Replace(".", ",");
                nf.obs = notaFiscal.Obs?.Trim();
                // Service types are optional per note. Without them infoTpServ stays null and is
                // not written.
                List <Reinf_Declaracao_Evento_NFs_TipoServico> servicos = new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_NFs_TipoServico(conexao).SelectByNotaFiscal(notaFiscal.idreiNFdeclaRacaoEventoNFs);
                if(servicos != null && servicos.Count > 0)
                {
                    List<v1_04_00.EvtTomadorServicos.ReinfEvtServTomInfoServTomIdeEstabObraIdePrestServNfsInfoTpServ> servicosXml = new List<v1_04_00.EvtTomadorServicos.ReinfEvtServTomInfoServTomIdeEstabObraIdePrestServNfsInfoTpServ>();
                    foreach(Reinf_Declaracao_Evento_NFs_TipoServico servico in servicos)
                    {
                        v1_04_00.EvtTomadorServicos.ReinfEvtServTomInfoServTomIdeEstabObraIdePrestServNfsInfoTpServ servicoXml = new v1_04_00.EvtTomadorServicos.ReinfEvtServTomInfoServTomIdeEstabObraIdePrestServNfsInfoTpServ();
                        servicoXml.tpServico = servico.TipoServico.Trim();
                        servicoXml.vlrBaseRet = (servico.vlrBaseret ?? 0).ToString("#0.00").Replace(".", ",");
                        servicoXml.vlrRetencao = (servico.vlrRetencao ?? 0).ToString("#0.00").Replace(".", ",");
                        servicoXml.vlrRetSub = (servico.vlrretsub ?? 0).ToString("#0.00").Replace(".", ",");
                        servicoXml.vlrNRetPrinc = (servico.vlrnreTprInc ?? 0).ToString("#0.00").Replace(".", ",");
                        servicoXml.vlrServicos15 = (servico.vlrServicos15 ?? 0).ToString("#0.00").Replace(".", ",");
                        servicoXml.vlrServicos20 = (servico.vlrServicos20 ?? 0).ToString("#0.00").Replace(".", ",");
                        servicoXml.vlrServicos25 = (servico.vlrServicos25 ?? 0).ToString("#0.00").Replace(".", ",");
                        servicoXml.vlrAdicional = (servico.vlrAdicional ?? 0).ToString("#0.00").Replace(".", ",");
                        servicoXml.vlrNRetAdic = (servico.vlrnretadic ?? 0).ToString("#0.00").Replace(".", ",");
                        servicosXml.Add(servicoXml);
                    }
                    nf.infoTpServ = servicosXml.ToArray();
                }
                notasXml.Add(nf);
            }
            reinf.evtServTom.infoServTom.ideEstabObra.idePrestServ.nfs = notasXml.ToArray();

            DrateVio.Virtual.Services.EFDReinf.EFDReinf efdReinf = new DrateVio.Virtual.Services.EFDReinf.EFDReinf(conexao);
            XmlDocument xmlReinf = efdReinf.AssinaEvento(declaracao.Grupo, declaracao.Empresa, reinf, Versao);

            return new v1_04_00.EnvioLoteEventos.TArquivoeReinf { id = reinf.evtServTom.id, Any = xmlReinf.DocumentElement };
        } //private EnvioLoteEventos.TArquivoeReinf ProcessaR2010(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)

        /// <summary>
        /// Processa Evento R-2020
        /// </summary>
        /// <param name="declaracao"></param>
        /// <param name="evento"></param>
        /// <returns></returns>
        private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR2020(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)
        {
            // Builds the services-provided event from the detail row, its notes and each note's
            // service types, with the same amount formatting as R-2010.
            conexao.WriteLineLog($"ProcessaR2020() IdReinfDeclaracaoEvento: {evento.idreiNFdeclaRacaoEvento}.", TipoMensagemLog.Debug);
            
            //Informações do serviço prestado
            Reinf_Declaracao_Evento_R2020 r2020 = new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_R2020(conexao).SelectByEvento(evento.idreiNFdeclaRacaoEvento);
            if (r2020 == null)
            {
                throw new Exception($"Não foi possível obter os dados do evento 2020 com o código {evento.idreiNFdeclaRacaoEvento}.");
            }

            //Notas do evento
            List<Reinf_Declaracao_Evento_NFs> notasFiscais = new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_NFs(conexao).SelectByEvento(evento.idreiNFdeclaRacaoEvento);
            if (notasFiscais == null || notasFiscais.Count() == 0)
            {
                throw new Exception($"Não há notas fiscais vinculadas ao evento {evento.idreiNFdeclaRacaoEvento}.");
            }

            //Inicia o XML do evento
            v1_04_00.EvtPrestadorServicos.Reinf reinf = new v1_04_00.EvtPrestadorServicos.Reinf();
            reinf.evtServPrest = new v1_04_00.EvtPrestadorServicos.ReinfEvtServPrest();
            reinf.evtServPrest.id = evento.idEvento;
            reinf.evtServPrest.ideEvento = new v1_04_00.EvtPrestadorServicos.ReinfEvtServPrestIdeEvento();
            reinf.evtServPrest.ideEvento.indRetif = Byte.Parse(evento.indretif.Trim()); //1 - Original, 2 - Retificadora
            if (reinf.evtServPrest.ideEvento.indRetif == 2)
            {
                // A rectifying event must name the receipt it rectifies. An empty or null receipt
                // throws before anything is built.
                if(String.IsNullOrEmpty(evento.nrReciboretif))
                {
                    throw new Exception("Deve ser informado o número de recibo do evento a ser retificado.");
                }
                reinf.evtServPrest.ideEvento.nrRecibo = evento.nrReciboretif.Trim();
            } //if (reinf.evtServPrest.ideEvento.indRetif == 2)
            reinf.evtServPrest.ideEvento.perApur = evento.perapur.Trim();
            reinf.evtServPrest.ideEvento.tpAmb = (uint)evento.TipoAmbiente.Value;
            reinf.evtServPrest.ideEvento.procEmi = Byte.Parse(evento.procEmi.Trim());
            reinf.evtServPrest.ideEvento.verProc = evento.verproc.Trim();
            reinf.evtServPrest.ideContri = new v1_04_00.EvtPrestadorServicos.ReinfEvtServPrestIdeContri();
            reinf.evtServPrest.ideContri.tpInsc = Byte.Parse(evento.Tpinsc.Trim());
            reinf.evtServPrest.ideContri.nrInsc = Regex.Replace(evento.nrinscContribuinte.Trim(), "[^0-9]", "").Substring(0, 8);
            reinf.evtServPrest.infoServPrest = new v1_04_00.EvtPrestadorServicos.ReinfEvtServPrestInfoServPrest();
            reinf.evtServPrest.infoServPrest.ideEstabPrest = new v1_04_00.EvtPrestadorServicos.ReinfEvtServPrestInfoServPrestIdeEstabPrest();
            // The establishment's registration type is parsed as an unsigned int, while the
            // tomador's type below is parsed as a byte.
            reinf.evtServPrest.infoServPrest.ideEstabPrest.tpInscEstabPrest = UInt32.Parse(r2020.TpinscestabPrest.Trim()); //1 - CNPJ
            reinf.evtServPrest.infoServPrest.ideEstabPrest.nrInscEstabPrest = r2020.nrinscestabPrest.Trim();
            reinf.evtServPrest.infoServPrest.ideEstabPrest.ideTomador = new v1_04_00.EvtPrestadorServicos.ReinfEvtServPrestInfoServPrestIdeEstabPrestIdeTomador();
            reinf.evtServPrest.infoServPrest.ideEstabPrest.ideTomador.tpInscTomador = Byte.Parse(r2020.TpinscTomador.Trim()); //1 - CNPJ
            reinf.evtServPrest.infoServPrest.ideEstabPrest.ideTomador.nrInscTomador = r2020.nrinscTomador.Trim();
            reinf.evtServPrest.infoServPrest.ideEstabPrest.ideTomador.indObra = Byte.Parse(r2020.indObra.Trim()); //1 - Obra de Construção Civil, 2 - Obras apenas de instalação, demolição ou reparo em geral. 3 - Outras Obras.
            // Same amount format as R-2010: two decimals, comma separator, no grouping, null as
            // 0,00.
            reinf.evtServPrest.infoServPrest.ideEstabPrest.ideTomador.vlrTotalBruto = (r2020.vlrTotalBruto ?? 0).ToString("#0.00").Replace(".", ",");
            reinf.evtServPrest.infoServPrest.ideEstabPrest.ideTomador.vlrTotalBaseRet = (r2020.vlrTotalBaseret ?? 0).ToString("#0.00").Replace(".", ",");
            reinf.evtServPrest.infoServPrest.ideEstabPrest.ideTomador.vlrTotalRetPrinc = (r2020.vlrTotalreTprInc ?? 0).ToString("#0.00").Replace(".", ",");
            reinf.evtServPrest.infoServPrest.ideEstabPrest.ideTomador.vlrTotalRetAdic = (r2020.vlrTotalretadic ?? 0).ToString("#0.00").Replace(".", ",");
            reinf.evtServPrest.infoServPrest.ideEstabPrest.ideTomador.vlrTotalNRetPrinc = (r2020.vlrTotalnreTprInc ?? 0).ToString("#0.00").Replace(".", ",");
            reinf.evtServPrest.infoServPrest.ideEstabPrest.ideTomador.vlrTotalNRetAdic = (r2020.vlrTotalnretadic ?? 0).ToString("#0.00").Replace(".", ",");
            List<v1_04_00.EvtPrestadorServicos.ReinfEvtServPrestInfoServPrestIdeEstabPrestIdeTomadorNfs> notasXml = new List<v1_04_00.EvtPrestadorServicos.ReinfEvtServPrestInfoServPrestIdeEstabPrestIdeTomadorNfs>();
            // Each note is built exactly as in R-2010: a required issue date, the formatted gross
            // amount, and optional service types.
            foreach (Reinf_Declaracao_Evento_NFs notaFiscal in notasFiscais)
            {
                v1_04_00.EvtPrestadorServicos.ReinfEvtServPrestInfoServPrestIdeEstabPrestIdeTomadorNfs nf = new v1_04_00.EvtPrestadorServicos.ReinfEvtServPrestInfoServPrestIdeEstabPrestIdeTomadorNfs();
                nf.serie = notaFiscal.Seriedocto.Trim();
                nf.numDocto = notaFiscal.numdocto.Trim();
                if (notaFiscal.DtEmissaoNF == null)
                {
                    throw new Exception($"A nota fiscal {nf.numDocto}, não possui data de emissão preenchida.");
                } //if(notaFiscal.DtEmissaoNF == null)
                nf.dtEmissaoNF = notaFiscal.DtEmissaoNF.Value;
                nf.vlrBruto = (notaFiscal.vlrBruto ?? 0).ToString("#0.00").Replace(".", ",");
                nf.obs = notaFiscal.Obs?.Trim();
                List<Reinf_Declaracao_Evento_NFs_TipoServico> servicos = new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_NFs_TipoServico(conexao).SelectByNotaFiscal(notaFiscal.idreiNFdeclaRacaoEventoNFs);
                if (servicos != null && servicos.Count > 0)
                {
                    List<v1_04_00.EvtPrestadorServicos.ReinfEvtServPrestInfoServPrestIdeEstabPrestIdeTomadorNfsInfoTpServ> servicosXml = new List<v1_04_00.EvtPrestadorServicos.ReinfEvtServPrestInfoServPrestIdeEstabPrestIdeTomadorNfsInfoTpServ>();
                    foreach (Reinf_Declaracao_Evento_NFs_TipoServico servico in servicos)
                    {
                        v1_04_00.EvtPrestadorServicos.ReinfEvtServPrestInfoServPrestIdeEstabPrestIdeTomadorNfsInfoTpServ servicoXml = new v1_04_00.EvtPrestadorServicos.ReinfEvtServPrestInfoServPrestIdeEstabPrestIdeTomadorNfsInfoTpServ();
                        servicoXml.tpServico = servico.TipoServico.Trim();
                        servicoXml.vlrBaseRet = (servico.vlrBaseret ?? 0).ToString("#0.00").Replace(".", ",");
                        servicoXml.vlrRetencao = (servico.vlrRetencao ?? 0).ToString("#0.00").Replace(".", ",");
                        servicoXml.vlrRetSub = (servico.vlrretsub ?? 0).ToString("#0.00").Replace(".", ",");
                        servicoXml.vlrNRetPrinc = (servico.vlrnreTprInc ?? 0).ToString("#0.00").Replace(".", ",");
                        servicoXml.vlrServicos15 = (servico.vlrServicos15 ?? 0).ToString("#0.00").Replace(".", ",");
                        servicoXml.vlrServicos20 = (servico.vlrServicos20 ?? 0).ToString("#0.00").Replace(".", ",");
                        servicoXml.vlrServicos25 = (servico.vlrServicos25 ?? 0).ToString("#0.00").Replace(".", ",");
                        servicoXml.vlrAdicional = (servico.vlrAdicional ?? 0).ToString("#0.00").Replace(".", ",");
                        servicoXml.vlrNRetAdic = (servico.vlrnretadic ?? 0).ToString("#0.00").Replace(".", ",");
                        servicosXml.Add(servicoXml);
                    }
                    nf.infoTpServ = servicosXml.ToArray();
                }
                notasXml.Add(nf);
            }
            reinf.evtServPrest.infoServPrest.ideEstabPrest.ideTomador.nfs = notasXml.ToArray();

            DrateVio.Virtual.Services.EFDReinf.EFDReinf efdReinf = new DrateVio.Virtual.Services.EFDReinf.EFDReinf(conexao);
            XmlDocument xmlReinf = efdReinf.AssinaEvento(declaracao.Grupo, declaracao.Empresa, reinf, Versao);

            return new v1_04_00.EnvioLoteEventos.TArquivoeReinf { id = reinf.evtServPrest.id, Any = xmlReinf.DocumentElement };
        } //private EnvioLoteEventos.TArquivoeReinf ProcessaR2020(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)

        /// <summary>
        /// Processa Evento R-2030
        /// </summary>
        /// <param name="declaracao"></param>
        /// <param name="evento"></param>
        /// <returns></returns>
        private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR2030(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)
        {
            // Always throws, ending the batch in ProcessaLoteReinf's catch before anything is
            // sent.
            throw new Exception("Evento R-2030 não implementado.");
        }

        /// <summary>
        /// Processa Evento R-2040
        /// </summary>
        /// <param name="declaracao"></param>
        /// <param name="evento"></param>
        /// <returns></returns>
        private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR2040(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)
        {
            // Always throws, ending the batch in ProcessaLoteReinf's catch before anything is
            // sent.
            throw new Exception("Evento R-2040 não implementado.");
        }

        /// <summary>
        /// Processa Evento R-2050
        /// </summary>
        /// <param name="declaracao"></param>
        /// <param name="evento"></param>
        /// <returns></returns>
        private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR2050(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)
        {
            // Always throws, ending the batch in ProcessaLoteReinf's catch before anything is
            // sent.
            throw new Exception("Evento R-2050 não implementado.");
        }

        /// <summary>
        /// Processa Evento R-2060
        /// </summary>
        /// <param name="declaracao"></param>
        /// <param name="evento"></param>
        /// <returns></returns>
        private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR2060(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)
        {
            // Builds the CPRB event: establishment totals from the detail row, plus one entry per
            // economic activity with its optional adjustments.
            conexao.WriteLineLog($"ProcessaR2060() IdReinfDeclaracaoEvento: {evento.idreiNFdeclaRacaoEvento}.", TipoMensagemLog.Debug);
            
            Reinf_Declaracao_Evento_R2060 r2060 = new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_R2060(conexao).SelectByEvento(evento.idreiNFdeclaRacaoEvento);
            if (r2060 == null)
            {
                throw new Exception($"Não foi possível obter os dados do evento 2060 com o código {evento.idreiNFdeclaRacaoEvento}.");
            }
            
            //Inicia o XML do evento
            v1_04_00.EvtInfoCPRB.Reinf reinf = new v1_04_00.EvtInfoCPRB.Reinf();
            reinf.evtCPRB = new v1_04_00.EvtInfoCPRB.ReinfEvtCPRB();
            reinf.evtCPRB.id = evento.idEvento;
            reinf.evtCPRB.ideEvento = new v1_04_00.EvtInfoCPRB.ReinfEvtCPRBIdeEvento();
            reinf.evtCPRB.ideEvento.indRetif = Byte.Parse(evento.indretif.Trim()); //1 - Original, 2 - Retificadora
            if (reinf.evtCPRB.ideEvento.indRetif == 2)
            {
                reinf.evtCPRB.ideEvento.nrRecibo = evento.nrReciboretif.Trim();
            } //if (reinf.evtCPRB.ideEvento.indRetif == 2)
            reinf.evtCPRB.ideEvento.perApur = evento.perapur.Trim();
            reinf.evtCPRB.ideEvento.tpAmb = (uint)evento.TipoAmbiente.Value;
            reinf.evtCPRB.ideEvento.procEmi = Byte.Parse(evento.procEmi.Trim());
            reinf.evtCPRB.ideEvento.verProc = evento.verproc.Trim();
            reinf.evtCPRB.ideContri = new v1_04_00.EvtInfoCPRB.ReinfEvtCPRBIdeContri();
            reinf.evtCPRB.ideContri.tpInsc = Byte.Parse(evento.Tpinsc.Trim());
            reinf.evtCPRB.ideContri.nrInsc = Regex.Replace(evento.nrinscContribuinte.Trim(), "[^0-9]", "").Substring(0, 8);
            reinf.evtCPRB.infoCPRB = new v1_04_00.EvtInfoCPRB.ReinfEvtCPRBInfoCPRB();
            reinf.evtCPRB.infoCPRB.ideEstab = new v1_04_00.EvtInfoCPRB.ReinfEvtCPRBInfoCPRBIdeEstab();
            reinf.evtCPRB.infoCPRB.ideEstab.nrInscEstab = r2060.nrinscestab.Trim();
            // The registration type is stored as a nullable number here, so Value throws when it
            // is null.
            reinf.evtCPRB.infoCPRB.ideEstab.tpInscEstab = (uint)r2060.Tpinscestab.Value;
            reinf.evtCPRB.infoCPRB.ideEstab.vlrCPApurTotal = (r2060.vlrcpapurTotal ?? 0).ToString("#0.00").Replace(".", ",");
            reinf.evtCPRB.infoCPRB.ideEstab.vlrCPRBSuspTotal = (r2060.vlrcprbsuspTotal ?? 0).ToString("#0.00").Replace(".", ",");
            reinf.evtCPRB.infoCPRB.ideEstab.vlrRecBrutaTotal = (r2060.vlrRecbrutATotal ?? 0).ToString("#0.00").Replace(".", ",");
            // One tipoCod entry per activity read for the event. The array is built in the order
            // the activities are returned.
            List<Reinf_Declaracao_Evento_Atividade_Economica> atividadesEconomicas = new DrateVio.Virtual.BLL.Reinf.ReiNF_DeclaRacao_Evento_Atividade_Economica(conexao).SelectByEvento(evento.idreiNFdeclaRacaoEvento);
            List<v1_04_00.EvtInfoCPRB.ReinfEvtCPRBInfoCPRBIdeEstabTipoCod> listaAtividadesEconomicas = new List<v1_04_00.EvtInfoCPRB.ReinfEvtCPRBInfoCPRBIdeEstabTipoCod>();
            foreach (Reinf_Declaracao_Evento_Atividade_Economica atividadeEconomica in atividadesEconomicas)
            {
                v1_04_00.EvtInfoCPRB.ReinfEvtCPRBInfoCPRBIdeEstabTipoCod NovaAtividadeEconomica = new v1_04_00.EvtInfoCPRB.ReinfEvtCPRBInfoCPRBIdeEstabTipoCod();
                NovaAtividadeEconomica.codAtivEcon = atividadeEconomica.codAtividadeEconomica;
                NovaAtividadeEconomica.vlrAdicRecBruta = (atividadeEconomica.vlradicRecbruta ?? 0).ToString("#0.00").Replace(".", ",");
                NovaAtividadeEconomica.vlrBcCPRB = (atividadeEconomica.vlrbccprb ?? 0).ToString("#0.00").Replace(".", ",");
                NovaAtividadeEconomica.vlrCPRBapur = (atividadeEconomica.vlrCPRBapur ?? 0).ToString("#0.00").Replace(".", ",");
                NovaAtividadeEconomica.vlrExcRecBruta = (atividadeEconomica.vlrexcRecbruta ?? 0).ToString("#0.00").Replace(".", ",");
                NovaAtividadeEconomica.vlrRecBrutaAtiv = (atividadeEconomica.vlrRecbrutaAtividade ?? 0).ToString("#0.00").Replace(".", ",");
                // Adjustments are optional per activity. When there are none, tipoAjuste stays
                // null and is not written.
                List<Reinf_Declaracao_Evento_Ajuste> ajustes = new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_Ajuste(conexao).SelectByAtividadeEconomica(atividadeEconomica.idreiNFdeclaRacaoEventoAtividade);
                if(ajustes?.Count > 0)
                {
                    List<v1_04_00.EvtInfoCPRB.ReinfEvtCPRBInfoCPRBIdeEstabTipoCodTipoAjuste> listaAjustes = new List<v1_04_00.EvtInfoCPRB.ReinfEvtCPRBInfoCPRBIdeEstabTipoCodTipoAjuste>();
                    foreach (Reinf_Declaracao_Evento_Ajuste ajuste in ajustes)
                    {
                        v1_04_00.EvtInfoCPRB.ReinfEvtCPRBInfoCPRBIdeEstabTipoCodTipoAjuste NovoAjuste = new v1_04_00.EvtInfoCPRB.ReinfEvtCPRBInfoCPRBIdeEstabTipoCodTipoAjuste();
                        NovoAjuste.codAjuste = ajuste.codAjuste?.ToString();
                        NovoAjuste.descAjuste = ajuste.DescAjuste;
                        // The adjustment date is sent as year and month only. Example: 15 March
                        // 2019 becomes 2019-03, and a null date stays null.
                        NovoAjuste.dtAjuste = ajuste.DtAjuste?.ToString("yyyy-MM");
                        // The adjustment type is turned into text and parsed back as a byte, so a
                        // null type makes Byte.Parse throw.
                        NovoAjuste.tpAjuste = Byte.Parse(ajuste.TpAjuste?.ToString());
                        NovoAjuste.vlrAjuste = (ajuste.vlrAjuste ?? 0).ToString("#0.00").Replace(".", ",");
                        listaAjustes.Add(NovoAjuste);
                    }
                    NovaAtividadeEconomica.tipoAjuste = listaAjustes.ToArray();
                }
                listaAtividadesEconomicas.Add(NovaAtividadeEconomica);
            }
            reinf.evtCPRB.infoCPRB.ideEstab.tipoCod = listaAtividadesEconomicas.ToArray();

            DrateVio.Virtual.Services.EFDReinf.EFDReinf efdReinf = new DrateVio.Virtual.Services.EFDReinf.EFDReinf(conexao);
            XmlDocument xmlReinf = efdReinf.AssinaEvento(declaracao.Grupo, declaracao.Empresa, reinf, Versao);

            return new v1_04_00.EnvioLoteEventos.TArquivoeReinf { id = reinf.evtCPRB.id, Any = xmlReinf.DocumentElement };
        } //private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR2060(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)

        /// <summary>
        /// Processa Evento R-2070
        /// </summary>
        /// <param name="declaracao"></param>
        /// <param name="evento"></param>
        /// <returns></returns>
        private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR2070(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)
        {
            // Always throws, ending the batch in ProcessaLoteReinf's catch before anything is
            // sent.
            throw new Exception("Evento R-2070 não implementado.");
        }

        /// <summary>
        /// Processa Evento R-2098
        /// </summary>
        /// <param name="declaracao"></param>
        /// <param name="evento"></param>
        /// <returns></returns>
        private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR2098(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)
        {
            // Builds the period reopening event from the event row alone. No detail row is read,
            // and only the period, environment, process and contributor are sent.
            conexao.WriteLineLog($"ProcessaR2098() IdReinfDeclaracaoEvento: {evento.idreiNFdeclaRacaoEvento}.", TipoMensagemLog.Debug);
            
            v1_04_00.EvtReabreEvPer.Reinf reinf = new v1_04_00.EvtReabreEvPer.Reinf();
            reinf.evtReabreEvPer = new v1_04_00.EvtReabreEvPer.ReinfEvtReabreEvPer();
            reinf.evtReabreEvPer.id = evento.idEvento;
            reinf.evtReabreEvPer.ideEvento = new v1_04_00.EvtReabreEvPer.ReinfEvtReabreEvPerIdeEvento();
            reinf.evtReabreEvPer.ideEvento.perApur = evento.perapur.Trim();
            reinf.evtReabreEvPer.ideEvento.tpAmb = (uint)evento.TipoAmbiente.Value;
            reinf.evtReabreEvPer.ideEvento.procEmi = Byte.Parse(evento.procEmi.Trim());
            reinf.evtReabreEvPer.ideEvento.verProc = evento.verproc.Trim();
            reinf.evtReabreEvPer.ideContri = new v1_04_00.EvtReabreEvPer.ReinfEvtReabreEvPerIdeContri();
            reinf.evtReabreEvPer.ideContri.tpInsc = Byte.Parse(evento.Tpinsc.Trim());
            reinf.evtReabreEvPer.ideContri.nrInsc = Regex.Replace(evento.nrinscContribuinte.Trim(), "[^0-9]", "").Substring(0, 8);

            DrateVio.Virtual.Services.EFDReinf.EFDReinf efdReinf = new DrateVio.Virtual.Services.EFDReinf.EFDReinf(conexao);
            XmlDocument xmlReinf = efdReinf.AssinaEvento(declaracao.Grupo, declaracao.Empresa, reinf, Versao);

            return new v1_04_00.EnvioLoteEventos.TArquivoeReinf { id = reinf.evtReabreEvPer.id, Any = xmlReinf.DocumentElement };
        } //private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR2098(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)

        /// <summary>
        /// Processa Evento R-2099
        /// </summary>
        /// <param name="declaracao"></param>
        /// <param name="evento"></param>
        /// <returns></returns>
        private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR2099(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)
        {
            // Builds the period closing event from the event row and its R-2099 detail row. Its
            // presence in a batch is what makes ProcessaLoteReinf pass the final state 2.
            conexao.WriteLineLog($"ProcessaR2099() IdReinfDeclaracaoEvento: {evento.idreiNFdeclaRacaoEvento}.", TipoMensagemLog.Debug);
            
            Reinf_Declaracao_Evento_R2099 r2099 = new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_R2099(conexao).SelectByEvento(evento.idreiNFdeclaRacaoEvento);
            if (r2099 == null)
            {
                throw new Exception($"Não foi possível obter os dados do evento 2099 com o código {evento.idreiNFdeclaRacaoEvento}.");
            } //if (r2099 == null)
            
            v1_04_00.EvtFechamento.Reinf reinf = new v1_04_00.EvtFechamento.Reinf();
            reinf.evtFechaEvPer = new v1_04_00.EvtFechamento.ReinfEvtFechaEvPer();
            reinf.evtFechaEvPer.id = evento.idEvento;
            reinf.evtFechaEvPer.ideEvento = new v1_04_00.EvtFechamento.ReinfEvtFechaEvPerIdeEvento();
            reinf.evtFechaEvPer.ideEvento.perApur = evento.perapur.Trim();
            reinf.evtFechaEvPer.ideEvento.tpAmb = (uint)evento.TipoAmbiente.Value;
            reinf.evtFechaEvPer.ideEvento.procEmi = Byte.Parse(evento.procEmi.Trim());
            reinf.evtFechaEvPer.ideEvento.verProc = evento.verproc.Trim();
            reinf.evtFechaEvPer.ideContri = new v1_04_00.EvtFechamento.ReinfEvtFechaEvPerIdeContri();
            reinf.evtFechaEvPer.ideContri.tpInsc = Byte.Parse(evento.Tpinsc.Trim());
            reinf.evtFechaEvPer.ideContri.nrInsc = Regex.Replace(evento.nrinscContribuinte.Trim(), "[^0-9]", "").Substring(0, 8);
            reinf.evtFechaEvPer.ideRespInf = new v1_04_00.EvtFechamento.ReinfEvtFechaEvPerIdeRespInf();
            // The responsible person's fields are copied as stored, without trimming.
            reinf.evtFechaEvPer.ideRespInf.cpfResp = r2099.Cpfresp;
            reinf.evtFechaEvPer.ideRespInf.email = r2099.Email;
            reinf.evtFechaEvPer.ideRespInf.nmResp = r2099.nmresp;
            reinf.evtFechaEvPer.ideRespInf.telefone = r2099.Telefone;
            reinf.evtFechaEvPer.infoFech = new v1_04_00.EvtFechamento.ReinfEvtFechaEvPerInfoFech();
            reinf.evtFechaEvPer.infoFech.compSemMovto = r2099.ComSemmovto;
            // Each flag is parsed from stored text by enum member name, ignoring case, or by its
            // numeric value. Any other text throws and ends the batch.
            reinf.evtFechaEvPer.infoFech.evtAssDespRec = (v1_04_00.EvtFechamento.ReinfEvtFechaEvPerInfoFechEvtAssDespRec)Enum.Parse(typeof(v1_04_00.EvtFechamento.ReinfEvtFechaEvPerInfoFechEvtAssDespRec), r2099.evtassdesPRec, true);
            reinf.evtFechaEvPer.infoFech.evtAssDespRep = (v1_04_00.EvtFechamento.ReinfEvtFechaEvPerInfoFechEvtAssDespRep)Enum.Parse(typeof(v1_04_00.EvtFechamento.ReinfEvtFechaEvPerInfoFechEvtAssDespRep), r2099.evtassdesPrep, true);
            reinf.evtFechaEvPer.infoFech.evtComProd = (v1_04_00.EvtFechamento.ReinfEvtFechaEvPerInfoFechEvtComProd)Enum.Parse(typeof(v1_04_00.EvtFechamento.ReinfEvtFechaEvPerInfoFechEvtComProd), r2099.evtComprod, true);
            reinf.evtFechaEvPer.infoFech.evtCPRB = (v1_04_00.EvtFechamento.ReinfEvtFechaEvPerInfoFechEvtCPRB)Enum.Parse(typeof(v1_04_00.EvtFechamento.ReinfEvtFechaEvPerInfoFechEvtCPRB), r2099.evtcprb, true);
            reinf.evtFechaEvPer.infoFech.evtServPr = (v1_04_00.EvtFechamento.ReinfEvtFechaEvPerInfoFechEvtServPr)Enum.Parse(typeof(v1_04_00.EvtFechamento.ReinfEvtFechaEvPerInfoFechEvtServPr), r2099.evtServpr, true);
            reinf.evtFechaEvPer.infoFech.evtServTm = (v1_04_00.EvtFechamento.ReinfEvtFechaEvPerInfoFechEvtServTm)Enum.Parse(typeof(v1_04_00.EvtFechamento.ReinfEvtFechaEvPerInfoFechEvtServTm), r2099.evtServtm, true);

            DrateVio.Virtual.Services.EFDReinf.EFDReinf efdReinf = new DrateVio.Virtual.Services.EFDReinf.EFDReinf(conexao);
            XmlDocument xmlReinf = efdReinf.AssinaEvento(declaracao.Grupo, declaracao.Empresa, reinf, Versao);

            return new v1_04_00.EnvioLoteEventos.TArquivoeReinf { id = reinf.evtFechaEvPer.id, Any = xmlReinf.DocumentElement };
        } //private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR2099(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)

        /// <summary>
        /// Processa Evento R-3010
        /// </summary>
        /// <param name="declaracao"></param>
        /// <param name="evento"></param>
        /// <returns></returns>
        private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR3010(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)
        {
            // Always throws, ending the batch in ProcessaLoteReinf's catch before anything is
            // sent.
            throw new Exception("Evento R-3010 não implementado.");
        }

        /// <summary>
        /// Processa Evento R-5001
        /// </summary>
        /// <param name="declaracao"></param>
        /// <param name="evento"></param>
        /// <returns></returns>
        private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR5001(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)
        {
            // Always throws, ending the batch in ProcessaLoteReinf's catch before anything is
            // sent.
            throw new Exception("Evento R-5001 não implementado.");
        }

        /// <summary>
        /// Processa Evento R-5011
        /// </summary>
        /// <param name="declaracao"></param>
        /// <param name="evento"></param>
        /// <returns></returns>
        private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR5011(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)
        {
            // Always throws, ending the batch in ProcessaLoteReinf's catch before anything is
            // sent.
            throw new Exception("Evento R-5011 não implementado.");
        }

        /// <summary>
        /// Processa Evento R-9000
        /// </summary>
        /// <param name="declaracao"></param>
        /// <param name="evento"></param>
        /// <returns></returns>
        private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR9000(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)
        {
            // Builds the exclusion event, which names by receipt, type and period an event already
            // sent, so the detail row is required.
            conexao.WriteLineLog($"ProcessaR9000() IdReinfDeclaracaoEvento: {evento.idreiNFdeclaRacaoEvento}.", TipoMensagemLog.Debug);
            
            Reinf_Declaracao_Evento_R9000 r9000 = new DrateVio.Virtual.BLL.Reinf.Reinf_Declaracao_Evento_R9000(conexao).SelectByEvento(evento.idreiNFdeclaRacaoEvento);
            if (r9000 == null)
            {
                throw new Exception($"Não foi possível obter os dados do evento 9000 com o código {evento.idreiNFdeclaRacaoEvento}.");
            } //if (r9000 == null)
            
            //Inicia o XML do evento
            v1_04_00.EvtExclusao.Reinf reinf = new v1_04_00.EvtExclusao.Reinf();
            reinf.evtExclusao = new v1_04_00.EvtExclusao.ReinfEvtExclusao();
            reinf.evtExclusao.id = evento.idEvento;
            reinf.evtExclusao.ideEvento = new v1_04_00.EvtExclusao.ReinfEvtExclusaoIdeEvento();
            reinf.evtExclusao.ideEvento.tpAmb = (uint)evento.TipoAmbiente.Value;
            reinf.evtExclusao.ideEvento.procEmi = Byte.Parse(evento.procEmi.Trim());
            reinf.evtExclusao.ideEvento.verProc = evento.verproc.Trim();
            reinf.evtExclusao.ideContri = new v1_04_00.EvtExclusao.ReinfEvtExclusaoIdeContri();
            reinf.evtExclusao.ideContri.tpInsc = Byte.Parse(evento.Tpinsc.Trim());
            reinf.evtExclusao.ideContri.nrInsc = Regex.Replace(evento.nrinscContribuinte.Trim(), "[^0-9]", "").Substring(0, 8);
            reinf.evtExclusao.infoExclusao = new v1_04_00.EvtExclusao.ReinfEvtExclusaoInfoExclusao();
            // Only the receipt is trimmed. The period and event type are copied as stored.
            reinf.evtExclusao.infoExclusao.nrRecEvt = r9000.nrRecevt.Trim();
            reinf.evtExclusao.infoExclusao.perApur = r9000.perapur;
            reinf.evtExclusao.infoExclusao.tpEvento = r9000.TpEvento;
            
            DrateVio.Virtual.Services.EFDReinf.EFDReinf efdReinf = new DrateVio.Virtual.Services.EFDReinf.EFDReinf(conexao);
            // Signed like every other builder, with the declaration's group and company and this
            // layout's Versao.
            XmlDocument xmlReinf = efdReinf.AssinaEvento(declaracao.Grupo, declaracao.Empresa, reinf, Versao);

            return new v1_04_00.EnvioLoteEventos.TArquivoeReinf { id = reinf.evtExclusao.id, Any = xmlReinf.DocumentElement };
        } //private v1_04_00.EnvioLoteEventos.TArquivoeReinf ProcessaR9000(Reinf_Declaracao declaracao, Reinf_Declaracao_Evento evento)

        #endregion Eventos

        #endregion Métodos Privados
    }
}
