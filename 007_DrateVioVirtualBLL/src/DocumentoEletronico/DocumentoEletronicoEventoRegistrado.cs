using System;
using DrateVio.Virtual.OpenAccess;
using Enums = DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The events registered for electronic documents (cancellation, correction, MDe…), through
    /// DAL.DocumentoEletronicoEventoRegistrado: reading one by its sequence or by the batch it was
    /// sent in, and the access key of the document it refers to.
    /// </summary>
    public class DocumentoEletronicoEventoRegistrado : BaseBLL
    {
        #region Construtores
        public DocumentoEletronicoEventoRegistrado(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// Registers a new event of type pTipoEvento for the document, to be sent: its Id "ID" +
        /// event code + access key + sequence (2 digits), the justification and the user. With
        /// pReaproveitarPendente an event of that type not yet answered by the authority is used
        /// instead; with pExigirChaveAcesso a document without access key is refused; with
        /// pIncrementarSequencia the sequence follows the document's last one of that type (else 1).
        /// Returns the event's sequence.
        /// </summary>
        public long GerarEvento(Types.DocumentoEletronicoGenerico pDocumento, Enums.TipoEventoDocumentoEletronico pTipoEvento, string pJustificativa, int pCodigoUsuario,
            bool pReaproveitarPendente, bool pExigirChaveAcesso, bool pIncrementarSequencia)
        {
            if (pExigirChaveAcesso && string.IsNullOrEmpty(pDocumento.ChaveAcesso))
                throw new Exception(string.Format("Documento de número {0} sem chave de acesso.", pDocumento.NumeroSequencia));
            var lChave = new[] { Parametro("chaveacesso", pDocumento.ChaveAcesso), Parametro("evento", (int)pTipoEvento) };
            const string lDoDocumento = "from documentoeletronicoeventoregistrado where substr(idevento, 9, 44) = @chaveacesso and documentoeletronicoevento = @evento";
            if (pReaproveitarPendente)
            {
                object lPendente = this.Escalar("select max(sequencia) " + lDoDocumento + " and numeroprotocolo is null", lChave);
                if (lPendente != null && lPendente != DBNull.Value)
                    return Convert.ToInt64(lPendente);
            }
            int lSequenciaEvento = pIncrementarSequencia ? Convert.ToInt32(this.Escalar("select coalesce(max(sequenciaevento), 0) + 1 " + lDoDocumento, lChave)) : 1;
            long lSequencia = Convert.ToInt64(this.Escalar("select coalesce(max(sequencia), 0) + 1 from documentoeletronicoeventoregistrado"));
            this.Executar("insert into documentoeletronicoeventoregistrado (sequencia, idevento, tipodocumento, grupodocumento, empresadocumento, filialdocumento, unidadedocumento, " +
                "ufemissordocumento, cnpjcpfcodigoemissordocumento, diferenciadornumerodocumento, seriedocumento, numerosequenciadocumento, documentoeletronicoevento, sequenciaevento, " +
                "descricao, codigousuario, ambienteemissao) values (@sequencia, @idevento, @tipodocumento, @grupo, @empresa, @filial, @unidade, " +
                "(select uf from estado where codigoibge = @cuf limit 1), @cnpj, @diferenciador, @serie, @numero, @evento, @sequenciaevento, @descricao, @usuario, " +
                "(select l.ambienteemissao from documentoeletronicolote l join documentoeletronicolote_documento d on d.grupo = l.grupo and d.empresa = l.empresa and d.uf = l.uf " +
                "and d.tipodocumento = l.tipodocumento and d.numerolote = l.numerolote where d.chaveacesso = @chaveacesso order by l.numerolote desc limit 1))",
                Parametro("sequencia", lSequencia), Parametro("idevento", "ID" + CodigoEvento(pTipoEvento) + pDocumento.ChaveAcesso + lSequenciaEvento.ToString("00")),
                Parametro("tipodocumento", (int)pDocumento.TipoDocumento), Parametro("grupo", pDocumento.Grupo), Parametro("empresa", pDocumento.Empresa),
                Parametro("filial", pDocumento.Filial), Parametro("unidade", pDocumento.Unidade), Parametro("cuf", Convert.ToInt32(pDocumento.ChaveAcesso.Substring(0, 2))),
                Parametro("cnpj", pDocumento.CnpjCpfCodigoEmissor), Parametro("diferenciador", pDocumento.DiferenciadorNumero), Parametro("serie", pDocumento.Serie),
                Parametro("numero", pDocumento.NumeroSequencia), Parametro("evento", (int)pTipoEvento), Parametro("sequenciaevento", lSequenciaEvento),
                Parametro("descricao", pJustificativa), Parametro("usuario", pCodigoUsuario), Parametro("chaveacesso", pDocumento.ChaveAcesso));
            return lSequencia;
        }
        #endregion

        #region Métodos de instância
        /// <summary>Loads only the columns added (all when none) on the next Select.</summary>
        public DocumentoEletronicoEventoRegistrado AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        public Types.DocumentoEletronicoEventoRegistrado Select(long pSequencia)
        {
            return new DAL.DocumentoEletronicoEventoRegistrado(this.Conexao).Select(pSequencia, this.ColunasCarregar());
        }

        /// <summary>The event sent in the batch pNumeroLote of the company and state.</summary>
        public Types.DocumentoEletronicoEventoRegistrado SelectByLote(int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            return new DAL.DocumentoEletronicoEventoRegistrado(this.Conexao).SelectByLote(pGrupo, pEmpresa, pUF, pNumeroLote, this.ColunasCarregar());
        }

        /// <summary>The access key of the event's own batch document.</summary>
        public string ChaveAcesso(Types.DocumentoEletronicoEventoRegistrado pEvento)
        {
            return new DAL.DocumentoEletronicoEventoRegistrado(this.Conexao).ChaveAcessoEvento(pEvento.Sequencia);
        }
        #endregion

        #region Métodos estáticos
        /// <summary>
        /// The access key of the document inside an event's ID, "ID" + event type (6 digits) +
        /// key (44) + sequence (2); an ID of another form is returned as it is.
        /// </summary>
        public static string ExtrairChaveAcesso(string pIDEvento)
        {
            if (pIDEvento != null && pIDEvento.Length == 54 && pIDEvento.StartsWith("ID", StringComparison.OrdinalIgnoreCase))
                return pIDEvento.Substring(8, 44);
            return pIDEvento;
        }

        /// <summary>The type of the document that the event sent in the batch refers to.</summary>
        public static Enums.TipoDocumento TipoDocumentoOriginal(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            Types.DocumentoEletronicoEventoRegistrado lEvento = new DAL.DocumentoEletronicoEventoRegistrado(pConexao).SelectByLote(pGrupo, pEmpresa, pUF, pNumeroLote, "tipodocumento");
            if (!lEvento.HasRow || !lEvento.TipoDocumento.HasValue)
                throw new Exception(string.Format("Evento registrado do lote {0} ({1}) não encontrado.", pNumeroLote, pUF));
            return (Enums.TipoDocumento)lEvento.TipoDocumento.Value;
        }

        /// <summary>The event type (documentoeletronicoevento) of the authorities' code pCodigoEvento; null for one the system does not send.</summary>
        public static int? TipoEvento(string pCodigoEvento)
        {
            return pCodigoEvento == CodigoEvento(Enums.TipoEventoDocumentoEletronico.CancelamentoDocumentoICMS) ? (int?)Enums.TipoEventoDocumentoEletronico.CancelamentoDocumentoICMS : null;
        }

        /// <summary>The authorities' code of an event type (tpEvento): 110111 a cancellation.</summary>
        public static string CodigoEvento(Enums.TipoEventoDocumentoEletronico pTipoEvento)
        {
            switch (pTipoEvento)
            {
                case Enums.TipoEventoDocumentoEletronico.CancelamentoDocumentoICMS:
                    return "110111";
                default:
                    throw new NotImplementedException(string.Format("Evento {0} sem código de evento do SEFAZ.", pTipoEvento));
            }
        }
        #endregion
    }
}
