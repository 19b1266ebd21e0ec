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
        #endregion
    }
}
