/*
 * Turns the authority's XML answers about NF-e into row updates on the batch
 * (documentoeletronicolote), its documents (documentoeletronicolote_documento), the registered
 * events and the number voidings, and into a return object for the caller. Each public method
 * finds its root element with Raiz, reads values with Valor, Status and Protocolo, and keys its
 * SQL either by the batch (ChaveLote, filled by Parametros) or by the document's own fields.
 * Rejections during a receipt query are first passed through Rejeitar, which raises
 * DocumentoRejeitado; a subscriber that sets CancelarUpdateSituacao stops the refusal from being
 * written and supplies the situation and message returned instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.NFe
{
    /// <summary>
    /// Writes what the NF-e authority answered: the batch's reception (retEnviNFe) and its
    /// processing (retConsReciNFe), a document's situation (retConsSitNFe) and events, a number
    /// voiding (retInutNFe) and an event's registration (retEnvEvento) into the batch, its
    /// documents and the registered events. A rejection met in a receipt's return is first offered
    /// to DocumentoRejeitado, whose handler may recover it.
    /// </summary>
    public class Retorno : BaseBLL
    {
        #region Constantes
        private const int LoteRecebido = 103;
        private const int LoteProcessado = 104;
        private const int LoteEmProcessamento = 105;
        private const int InutilizacaoHomologada = 102;
        private const int LoteEventosProcessado = 128;
        /// <summary>
        /// Document statuses counted as authorised; any other protNFe status refuses that document
        /// and makes the batch ProcessadoComErro.
        /// </summary>
        private static readonly int[] Autorizados = { 100, 150 };
        /// <summary>
        /// Event statuses counted as registered; they decide Concluido versus Rejeitado for
        /// synchronised events and keep a retEnvEvento return from being refused.
        /// </summary>
        private static readonly int[] EventosRegistrados = { 135, 136 };
        /// <summary>
        /// Only a retConsSitNFe status in this list writes the document's rows and makes
        /// ConsultaSituacao succeed; any other status changes nothing.
        /// </summary>
        private static readonly int[] SituacoesConhecidas = { 100, 101, 110, 150, 151, 155, 301, 302 };
        #endregion

        #region Eventos
        /// <summary>
        /// Raised synchronously by Rejeitar before a refusal is written, so a handler can inspect
        /// the status and reason and choose to recover the batch or document.
        /// </summary>
        public event DocumentoEletronicoRejeicaoEventHandler DocumentoRejeitado;
        #endregion

        /// <summary>
        /// Read only by NovoRetorno, to stamp AmbienteEmissao on every RetornoDrateVioVirtual2 this
        /// class builds.
        /// </summary>
        private readonly IConfiguracao configuracao;

        #region Construtores
        public Retorno(PelvivioConnection pConexao, IConfiguracao pConfiguracao) : base(pConexao)
        {
            this.configuracao = pConfiguracao;
        }
        #endregion

        #region Métodos Públicos
        /// <summary>retEnviNFe: 103 keeps the receipt (nRec) and the batch waits for processing; any other status refuses the batch.</summary>
        public RetornoDrateVioVirtual2 Recepcao(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta)
        {
            XmlElement lRet = Raiz(pXmlResposta, "retEnviNFe");
            int lStatus = Status(lRet);
            string lMotivo = Valor(lRet, "xMotivo");
            string lRecibo = Valor(lRet, "nRec");
            // A 103 without nRec still counts as not received, since the later receipt query needs
            // that number.
            bool lRecebido = lStatus == LoteRecebido && !string.IsNullOrEmpty(lRecibo);
            // coalesce keeps any receipt already stored when this answer brings none (nrec is null
            // on refusal).
            this.Executar("update documentoeletronicolote set situacao = @situacao, codigostatusenvio = @cstat, descricaostatusenvio = @xmotivo, " +
                "numeroreciboentrega = coalesce(@nrec, numeroreciboentrega), dtresposta = now() where " + ChaveLote,
                Parametros(pGrupo, pEmpresa, pUF, pNumeroLote, Parametro("situacao", lRecebido ? (int)Types.Enums.SituacaoLote.Enviado : (int)Types.Enums.SituacaoLote.Rejeitado),
                    Parametro("cstat", lStatus), Parametro("xmotivo", lMotivo), Parametro("nrec", lRecebido ? (object)Convert.ToInt64(lRecibo) : null)));
            return this.NovoRetorno(pGrupo, pEmpresa, pUF, pNumeroLote, lRecebido ? SituacaoProcessamento.Pendente : SituacaoProcessamento.RejeitadoProcessamento, lStatus, lMotivo);
        }

        /// <summary>
        /// retConsReciNFe: 105 leaves the batch pending; 104 writes each protNFe to its document
        /// (100/150 authorised, any other refused) and concludes the batch; any other status refuses
        /// the batch. A refusal pointing to an earlier delivery ([nRec:…]) gives that receipt
        /// (NumeroReciboEntregaOriginal), kept on the batch for querying it again.
        /// </summary>
        public RetornoDrateVioVirtual2 ConsultaRecibo(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta)
        {
            XmlElement lRet = Raiz(pXmlResposta, "retConsReciNFe");
            int lStatus = Status(lRet);
            string lMotivo = Valor(lRet, "xMotivo");

            // Still processing: nothing is written, so the caller can query the same receipt again
            // later.
            if (lStatus == LoteEmProcessamento)
                return this.NovoRetorno(pGrupo, pEmpresa, pUF, pNumeroLote, SituacaoProcessamento.Pendente, lStatus, lMotivo);

            if (lStatus != LoteProcessado)
            {
                // The whole batch is refused, so no access key is passed; the handler decides
                // whether the refusal is written.
                DocumentoEletronicoRejeicaoEventArgs lRejeicao = this.Rejeitar(pGrupo, pEmpresa, pUF, pNumeroLote, LocalRejeicao.Lote, null, lStatus, lMotivo);
                // A recovering handler skips the batch update and the receipt lookup; its
                // situation and message replace the ones from the answer.
                if (lRejeicao.CancelarUpdateSituacao)
                {
                    RetornoDrateVioVirtual2 lReprocessado = this.NovoRetorno(pGrupo, pEmpresa, pUF, pNumeroLote, lRejeicao.SituacaoReprocessamento, lStatus, lMotivo);
                    lReprocessado.Mensagem = lRejeicao.MensagemReprocessamento;
                    return lReprocessado;
                }
                // Written before ReciboOriginal, so a receipt found in the reason overwrites
                // numeroreciboentrega right after the batch is marked refused.
                this.AtualizarLote(pGrupo, pEmpresa, pUF, pNumeroLote, Types.Enums.SituacaoLote.Rejeitado, lStatus, lMotivo);
                RetornoDrateVioVirtual2 lRetornoLote = this.NovoRetorno(pGrupo, pEmpresa, pUF, pNumeroLote, SituacaoProcessamento.RejeitadoProcessamento, lStatus, lMotivo);
                this.ReciboOriginal(lRetornoLote, pGrupo, pEmpresa, pUF, pNumeroLote, lMotivo);
                return lRetornoLote;
            }

            // Starts as Autorizado; each non-authorised protocol below downgrades it, so the last
            // refused document's message is the one returned.
            var lRetorno = this.NovoRetorno(pGrupo, pEmpresa, pUF, pNumeroLote, SituacaoProcessamento.Autorizado, lStatus, lMotivo);
            bool lReprocessar = false;
            // Elementos searches all descendants, so infProt is found inside each protNFe wrapper.
            foreach (XmlElement lProtocolo in Elementos(lRet, "infProt"))
            {
                int lStatusDocumento = Status(lProtocolo);
                string lMotivoDocumento = Valor(lProtocolo, "xMotivo");
                string lChave = Valor(lProtocolo, "chNFe");
                bool lAutorizado = Autorizados.Contains(lStatusDocumento);
                if (!lAutorizado)
                {
                    lRetorno.SituacaoProcessamento = SituacaoProcessamento.ProcessadoComErro;
                    lRetorno.Mensagem = string.Format("{0} - {1}", lStatusDocumento, lMotivoDocumento);
                    DocumentoEletronicoRejeicaoEventArgs lRejeicao = this.Rejeitar(pGrupo, pEmpresa, pUF, pNumeroLote, LocalRejeicao.Documento, lChave, lStatusDocumento, lMotivoDocumento);
                    // Runs before the handler's choice is honoured, so an earlier receipt named in
                    // the reason is stored even when the document is then recovered.
                    this.ReciboOriginal(lRetorno, pGrupo, pEmpresa, pUF, pNumeroLote, lMotivoDocumento);
                    // A recovered document keeps its row as it was (the update below is skipped)
                    // and blocks the batch from being concluded at the end.
                    if (lRejeicao.CancelarUpdateSituacao)
                    {
                        lReprocessar = true;
                        lRetorno.SituacaoProcessamento = lRejeicao.SituacaoReprocessamento;
                        lRetorno.Mensagem = lRejeicao.MensagemReprocessamento;
                        continue;
                    }
                }
                // Matches the document by batch key plus access key; nprot is null when the
                // protocol has no nProt.
                this.Executar("update documentoeletronicolote_documento set situacao = @situacao, codigostatusresposta = @cstat, descricaostatusresposta = @xmotivo, " +
                    "numeroprotocolo = @nprot where " + ChaveLote + " and chaveacesso = @chaveacesso",
                    Parametros(pGrupo, pEmpresa, pUF, pNumeroLote, Parametro("situacao", lAutorizado ? (int)Types.Enums.SituacaoLote.Concluido : (int)Types.Enums.SituacaoLote.Rejeitado),
                        Parametro("cstat", lStatusDocumento), Parametro("xmotivo", lMotivoDocumento), Parametro("nprot", Protocolo(lProtocolo)), Parametro("chaveacesso", lChave)));
            }
            // When any document was recovered the batch row keeps its current situation, leaving
            // it open for reprocessing.
            if (!lReprocessar)
                this.AtualizarLote(pGrupo, pEmpresa, pUF, pNumeroLote, Types.Enums.SituacaoLote.Concluido, lStatus, lMotivo);
            return lRetorno;
        }

        /// <summary>retConsSitNFe: the document's status written to its batches; Sucesso when the authority knows the document.</summary>
        public RetornoDrateVioVirtual2Simples ConsultaSituacao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, DateTime? pDtEmissao,
            int pDiferenciadorNumero, int pSerie, int pNumero, XmlDocument pXmlResposta)
        {
            XmlElement lRet = Raiz(pXmlResposta, "retConsSitNFe");
            int lStatus = Status(lRet);
            string lMotivo = Valor(lRet, "xMotivo");
            // Only the first infProt is used; without one, the outer status stands in as the
            // document's status.
            XmlElement lProtocolo = Elementos(lRet, "infProt").FirstOrDefault();
            int lStatusDocumento = lProtocolo == null ? lStatus : Status(lProtocolo);
            // The filter's cnpj test is coalesce(column, '') = coalesce(@cnpj, coalesce(column,
            // '')): with a null pCnpjCpfCodigoEmissor both sides are equal and any issuer matches;
            // with "123" given, only rows whose issuer is "123" match, a null column counting as
            // ''. Every batch row of that document is updated, not just the latest.
            if (SituacoesConhecidas.Contains(lStatus))
                this.Executar("update documentoeletronicolote_documento set situacao = @situacao, codigostatusresposta = @cstat, descricaostatusresposta = @xmotivo, numeroprotocolo = @nprot " +
                    "where tipodocumento = @tipodocumento and grupo = @grupo and empresa = @empresa and filialdocumento = @filial and unidadedocumento = @unidade " +
                    "and coalesce(cnpjcpfcodigoemissordocumento, '') = coalesce(@cnpj, coalesce(cnpjcpfcodigoemissordocumento, '')) and diferenciadornumerodocumento = @diferenciador " +
                    "and seriedocumento = @serie and numerosequenciadocumento = @numero",
                    Parametro("situacao", Autorizados.Contains(lStatusDocumento) ? (int)Types.Enums.SituacaoLote.Concluido : (int)Types.Enums.SituacaoLote.Rejeitado),
                    Parametro("cstat", lStatusDocumento), Parametro("xmotivo", lMotivo), Parametro("nprot", lProtocolo == null ? null : Protocolo(lProtocolo)), Parametro("tipodocumento", (int)Types.Enums.TipoDocumento.NFe),
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("cnpj", pCnpjCpfCodigoEmissor),
                    Parametro("diferenciador", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", (long)pNumero));
            return new RetornoDrateVioVirtual2Simples(SituacoesConhecidas.Contains(lStatus), string.Format("{0} - {1}", lStatus, lMotivo));
        }

        /// <summary>
        /// The events of retConsSitNFe (procEventoNFe) written to the registered events: an event
        /// the system has (by its Id) gets the authority's status and protocol, one it lacks is created.
        /// </summary>
        public RetornoDrateVioVirtual2Simples SincronizacapEventos(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, DateTime? pDtEmissao,
            int pDiferenciadorNumero, int pSerie, int pNumero, XmlDocument pXmlResposta)
        {
            XmlElement lRet = Raiz(pXmlResposta, "retConsSitNFe");
            int lEventos = 0;
            // Only infEvento whose parent is retEvento is taken, so the authority's answer for
            // each event is read and the infEvento inside the sent evento is not.
            foreach (XmlElement lInfEvento in Elementos(lRet, "infEvento").Where(i => i.ParentNode.LocalName == "retEvento"))
            {
                string lChave = Valor(lInfEvento, "chNFe");
                // Rebuilds the event Id as "ID" + tpEvento + access key + sequence in two digits;
                // for tpEvento T and nSeqEvento "3" it is "ID" + T + key + "03", the key the
                // registered events are matched by.
                string lId = "ID" + Valor(lInfEvento, "tpEvento") + lChave + Convert.ToInt32(Valor(lInfEvento, "nSeqEvento")).ToString("00");
                // One parameter set serves both the update and the insert; SQL uses only the names
                // it references.
                var lParametros = new[] { Parametro("idevento", lId), Parametro("cstat", Status(lInfEvento)), Parametro("xmotivo", Valor(lInfEvento, "xMotivo")),
                    Parametro("nprot", Protocolo(lInfEvento)), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial),
                    Parametro("unidade", pUnidade), Parametro("cnpj", pCnpjCpfCodigoEmissor), Parametro("diferenciador", pDiferenciadorNumero), Parametro("serie", pSerie),
                    Parametro("numero", pNumero), Parametro("seqevento", Convert.ToInt32(Valor(lInfEvento, "nSeqEvento"))), Parametro("tipodocumento", (int)Types.Enums.TipoDocumento.NFe),
                    Parametro("tpevento", DocumentoEletronicoEventoRegistrado.TipoEvento(Valor(lInfEvento, "tpEvento"))), Parametro("cuf", Convert.ToInt32(lChave.Substring(0, 2))),
                    Parametro("situacao", (int)(EventosRegistrados.Contains(Status(lInfEvento)) ? Types.Enums.SituacaoLote.Concluido : Types.Enums.SituacaoLote.Rejeitado)) };
                // When Executar reports no row updated for this Id, the event is unknown locally
                // and is inserted instead.
                if (this.Executar("update documentoeletronicoeventoregistrado set codigostatusresposta = @cstat, descricaostatusresposta = @xmotivo, numeroprotocolo = @nprot " +
                    "where idevento = @idevento", lParametros) == 0)
                    this.Executar("insert into documentoeletronicoeventoregistrado (sequencia, idevento, tipodocumento, grupodocumento, empresadocumento, filialdocumento, " +
                        "unidadedocumento, cnpjcpfcodigoemissordocumento, diferenciadornumerodocumento, seriedocumento, numerosequenciadocumento, sequenciaevento, " +
                        "codigostatusresposta, descricaostatusresposta, numeroprotocolo, documentoeletronicoevento, situacaoevento, ufemissordocumento) select coalesce(max(sequencia), 0) + 1, " +
                        "@idevento, @tipodocumento, @grupo, @empresa, @filial, @unidade, @cnpj, @diferenciador, @serie, @numero, @seqevento, @cstat, @xmotivo, @nprot, @tpevento, @situacao, " +
                        "(select uf from estado where codigoibge = @cuf limit 1) from documentoeletronicoeventoregistrado", lParametros.Select(p => p.Clone()).ToArray());
                lEventos++;
            }
            // Always reports success, with the number of events written; an empty answer gives "0
            // evento(s) sincronizado(s).".
            return new RetornoDrateVioVirtual2Simples(true, string.Format("{0} evento(s) sincronizado(s).", lEventos));
        }

        /// <summary>retInutNFe: the voiding (homologated on 102) recorded with what was sent and answered.</summary>
        public RetornoDrateVioVirtual2Simples RetornoInutilizacao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pUF, int pSerie, int pCodigoUsuario,
            int pDiferenciadorNumero, XmlDocument pXmlEnvio, XmlDocument pXmlResposta)
        {
            // Both the answer and the sent inutNFe must hold their roots; Raiz throws before
            // anything is inserted otherwise.
            XmlElement lRet = Raiz(pXmlResposta, "retInutNFe");
            int lStatus = Status(lRet);
            string lMotivo = Valor(lRet, "xMotivo");
            XmlElement lEnvio = Raiz(pXmlEnvio, "inutNFe");
            // A row is inserted whatever the status, keeping both XMLs, so refused voidings are
            // recorded too; the number range and reason come from the sent XML, not the answer.
            this.Executar("insert into documentoeletronicoinutilizacao (grupo, empresa, filial, unidade, uf, tipodocumento, diferenciadornumero, serie, numeroinicial, numerofinal, " +
                "codigousuario, justificativa, codigostatusresposta, descricaostatusresposta, numeroprotocolo, xmlenvio, xmlretorno, dtinc) values (@grupo, @empresa, @filial, " +
                "@unidade, @uf, @tipodocumento, @diferenciador, @serie, @inicial, @final, @usuario, @justificativa, @cstat, @xmotivo, @nprot, @xmlenvio, @xmlretorno, now())",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("uf", pUF),
                Parametro("tipodocumento", (int)Types.Enums.TipoDocumento.NFe), Parametro("diferenciador", pDiferenciadorNumero), Parametro("serie", pSerie),
                Parametro("inicial", Convert.ToInt32(Valor(lEnvio, "nNFIni"))), Parametro("final", Convert.ToInt32(Valor(lEnvio, "nNFFin"))), Parametro("usuario", pCodigoUsuario),
                Parametro("justificativa", Valor(lEnvio, "xJust")), Parametro("cstat", lStatus), Parametro("xmotivo", lMotivo), Parametro("nprot", Valor(lRet, "nProt")),
                Parametro("xmlenvio", pXmlEnvio.OuterXml), Parametro("xmlretorno", pXmlResposta.OuterXml));
            // Success only on InutilizacaoHomologada; every other status still returns its code
            // and reason.
            return new RetornoDrateVioVirtual2Simples(lStatus == InutilizacaoHomologada, string.Format("{0} - {1}", lStatus, lMotivo));
        }

        /// <summary>retEnvEvento: each retEvento's status and protocol written to its registered event; registered on 135/136.</summary>
        public RetornoDrateVioVirtual2 RecepcaoEvento(ArgumentContainter pPropriedades, XmlDocument pXmlResposta)
        {
            XmlElement lRet = Raiz(pXmlResposta, "retEnvEvento");
            int lStatus = Status(lRet);
            string lMotivo = Valor(lRet, "xMotivo");
            // The batch-level status decides the starting situation: LoteEventosProcessado gives
            // Autorizado, anything else RejeitadoProcessamento.
            var lRetorno = this.NovoRetorno(pPropriedades.Grupo, pPropriedades.Empresa, pPropriedades.Lote.UF, pPropriedades.Lote.NumeroLote,
                lStatus == LoteEventosProcessado ? SituacaoProcessamento.Autorizado : SituacaoProcessamento.RejeitadoProcessamento, lStatus, lMotivo);
            lRetorno.TipoDocumento = pPropriedades.TipoDocumento;
            foreach (XmlElement lInfEvento in Elementos(lRet, "infEvento"))
            {
                int lStatusEvento = Status(lInfEvento);
                // "0" is prefixed so a missing nSeqEvento reads as 0 and the Id ends in "00"
                // instead of failing to parse.
                string lId = "ID" + Valor(lInfEvento, "tpEvento") + Valor(lInfEvento, "chNFe") + Convert.ToInt32("0" + Valor(lInfEvento, "nSeqEvento")).ToString("00");
                bool lRegistrado = EventosRegistrados.Contains(lStatusEvento);
                // Matches by rebuilt Id or by the sequence of the event in pPropriedades, so the
                // sent event's row is updated even when the Id differs; only status, reason and
                // protocol are written here.
                this.Executar("update documentoeletronicoeventoregistrado set codigostatusresposta = @cstat, descricaostatusresposta = @xmotivo, numeroprotocolo = @nprot " +
                    "where idevento = @idevento or sequencia = @sequencia",
                    Parametro("cstat", lStatusEvento), Parametro("xmotivo", Valor(lInfEvento, "xMotivo")), Parametro("nprot", Protocolo(lInfEvento)),
                    Parametro("idevento", lId), Parametro("sequencia", pPropriedades.Evento.Sequencia));
                // Any unregistered event refuses the whole return; with several, the last one's
                // status and reason form the message.
                if (!lRegistrado)
                {
                    lRetorno.SituacaoProcessamento = SituacaoProcessamento.RejeitadoProcessamento;
                    lRetorno.Mensagem = string.Format("{0} - {1}", lStatusEvento, Valor(lInfEvento, "xMotivo"));
                }
            }
            return lRetorno;
        }
        #endregion

        #region Métodos Privados
        /// <summary>
        /// WHERE fragment shared by every batch query; its parameters must come from Parametros,
        /// which also fixes tipodocumento to NFe.
        /// </summary>
        private const string ChaveLote = "grupo = @grupo and empresa = @empresa and uf = @uf and tipodocumento = @tipodocumento and numerolote = @numerolote";

        /// <summary>
        /// Prepends the five batch-key parameters to the extra ones, so callers pass only what
        /// their SQL adds to ChaveLote.
        /// </summary>
        private Npgsql.NpgsqlParameter[] Parametros(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, params Npgsql.NpgsqlParameter[] pOutros)
        {
            return new[] { Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUF), Parametro("tipodocumento", (int)Types.Enums.TipoDocumento.NFe),
                Parametro("numerolote", pNumeroLote) }.Concat(pOutros).ToArray();
        }

        /// <summary>
        /// Writes the batch's final situation with the receipt answer's status and reason and
        /// stamps dtresposta; used for both refusal and conclusion.
        /// </summary>
        private void AtualizarLote(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, Types.Enums.SituacaoLote pSituacao, int pStatus, string pMotivo)
        {
            this.Executar("update documentoeletronicolote set situacao = @situacao, codigostatusresposta = @cstat, descricaostatusresposta = @xmotivo, dtresposta = now() where " + ChaveLote,
                Parametros(pGrupo, pEmpresa, pUF, pNumeroLote, Parametro("situacao", (int)pSituacao), Parametro("cstat", pStatus), Parametro("xmotivo", pMotivo)));
        }

        /// <summary>A refusal pointing to an earlier delivery ([nRec:…] in the reason): its receipt becomes the batch's, to be queried again.</summary>
        private void ReciboOriginal(RetornoDrateVioVirtual2 pRetorno, int pGrupo, int pEmpresa, string pUF, long pNumeroLote, string pMotivo)
        {
            // The receipt must be exactly 15 digits inside brackets, case-insensitive; a reason
            // "... [nRec:123456789012345]" gives 123456789012345, while a null reason is read as
            // empty and matches nothing.
            Match lRecibo = Regex.Match(pMotivo ?? string.Empty, @"\[nRec:(?<recibo>\d{15})\]", RegexOptions.IgnoreCase);
            if (!lRecibo.Success)
                return;
            // Set on the return as well as stored on the batch, so the caller can query the
            // earlier receipt right away.
            pRetorno.NumeroReciboEntregaOriginal = Convert.ToInt64(lRecibo.Groups["recibo"].Value);
            this.Executar("update documentoeletronicolote set numeroreciboentrega = @nrec where " + ChaveLote,
                Parametros(pGrupo, pEmpresa, pUF, pNumeroLote, Parametro("nrec", pRetorno.NumeroReciboEntregaOriginal)));
        }

        /// <summary>
        /// Builds the rejection arguments and hands them to any subscriber; with no subscriber the
        /// arguments come back as built, and the caller then writes the refusal.
        /// </summary>
        private DocumentoEletronicoRejeicaoEventArgs Rejeitar(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, LocalRejeicao pLocal, string pChaveAcesso, int pStatus, string pMotivo)
        {
            var lRejeicao = new DocumentoEletronicoRejeicaoEventArgs
            {
                Grupo = pGrupo, Empresa = pEmpresa, Uf = pUF, TipoDocumento = (int)Types.Enums.TipoDocumento.NFe, NumeroLote = pNumeroLote,
                LocalRejeicao = pLocal, ChaveAcesso = pChaveAcesso, CodigoStatus = pStatus, Motivo = pMotivo
            };
            if (this.DocumentoRejeitado != null)
                this.DocumentoRejeitado(this, lRejeicao);
            return lRejeicao;
        }

        /// <summary>
        /// Mensagem defaults to "cStat - xMotivo", e.g. status 104 gives "104 - " plus the reason;
        /// callers overwrite it for refused or recovered documents.
        /// </summary>
        private RetornoDrateVioVirtual2 NovoRetorno(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, SituacaoProcessamento pSituacao, int pStatus, string pMotivo)
        {
            return new RetornoDrateVioVirtual2
            {
                TipoDocumento = Types.Enums.TipoDocumento.NFe, Grupo = pGrupo, Empresa = pEmpresa, UF = pUF, NumeroLote = pNumeroLote,
                AmbienteEmissao = this.configuracao.AmbienteEmissao, SituacaoProcessamento = pSituacao, Mensagem = string.Format("{0} - {1}", pStatus, pMotivo)
            };
        }

        /// <summary>The element pNome of the answer (it may come wrapped in the SOAP result); an error when the answer lacks it.</summary>
        private static XmlElement Raiz(XmlDocument pXml, string pNome)
        {
            // local-name() ignores namespaces and "//" searches the whole document, so the root is
            // found under a SOAP envelope or any prefix.
            var lRaiz = (XmlElement)pXml.SelectSingleNode("//*[local-name()='" + pNome + "']");
            if (lRaiz == null)
                throw new XmlException(string.Format("O retorno do SEFAZ não contém {0}.", pNome));
            return lRaiz;
        }

        private static IEnumerable<XmlElement> Elementos(XmlElement pElemento, string pNome)
        {
            // Descendants at any depth, in document order; an absent name gives an empty sequence.
            return pElemento.SelectNodes(".//*[local-name()='" + pNome + "']").Cast<XmlElement>();
        }

        /// <summary>The protocol number (nProt) as the event table keeps it; null when there is none.</summary>
        private static object Protocolo(XmlElement pElemento)
        {
            string lProtocolo = Valor(pElemento, "nProt");
            // A missing or empty nProt gives null rather than 0, so the column is left empty.
            return string.IsNullOrEmpty(lProtocolo) ? null : (object)Convert.ToInt64(lProtocolo);
        }

        private static int Status(XmlElement pElemento)
        {
            // Convert.ToInt32 of a null string gives 0, so an answer without cStat reads as status
            // 0 and falls into the refusal branches.
            return Convert.ToInt32(Valor(pElemento, "cStat"));
        }

        /// <summary>The text of the first pNome under pElemento (at any depth); null when there is none.</summary>
        private static string Valor(XmlElement pElemento, string pNome)
        {
            // Takes the first match in document order at any depth, so on an outer element a name
            // also present in nested elements returns the outer one only when it comes first.
            XmlNode lNo = pElemento.SelectSingleNode(".//*[local-name()='" + pNome + "']");
            return lNo == null ? null : lNo.InnerText;
        }
        #endregion
    }
}
