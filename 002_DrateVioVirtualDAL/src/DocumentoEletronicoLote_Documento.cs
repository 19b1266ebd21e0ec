using System.Collections.Generic;
using System.Linq;
using System.Text;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// The documents of a batch (public.documentoeletronicolote_documento), keyed by the batch and
    /// their sequencia; an EFD-Reinf document names its event (idreinfdeclaracaoevento).
    /// </summary>
    public class DocumentoEletronicoLote_Documento : BaseDALFactory
    {
        #region Construtores
        public DocumentoEletronicoLote_Documento(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.Schema = "public";
            this.Tabela = "documentoeletronicolote_documento";
        }
        #endregion

        #region Select
        /// <summary>The document of the batch that carries the Reinf event; HasRow false when there is none.</summary>
        public Types.DocumentoEletronicoLote_Documento SelectByReinfEvento(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote, long pIdReinfDeclaracaoEvento)
        {
            StringBuilder vClausula = new StringBuilder();
            vClausula.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            vClausula.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("uf", "varchar", ComandoSql.OperadorRelacional.Igual, pUf, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("tipodocumento", "int4", ComandoSql.OperadorRelacional.Igual, pTipoDocumento, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("numerolote", "int8", ComandoSql.OperadorRelacional.Igual, pNumeroLote, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("idreinfdeclaracaoevento", "int8", ComandoSql.OperadorRelacional.Igual, pIdReinfDeclaracaoEvento, ComandoSql.OperadorLogico.AND));
            return base.Select<Types.DocumentoEletronicoLote_Documento>(vClausula.ToString());
        }

        /// <summary>
        /// The document that carries the Reinf closing event (R-2099), in whichever batch it was
        /// last sent; null when it was never sent.
        /// </summary>
        public Types.DocumentoEletronicoLote_Documento SelectByReinfEvento2099(long pIdReinfDeclaracaoEvento)
        {
            string vSql = "SELECT * FROM documentoeletronicolote_documento WHERE "
                + ComandoSql.Where.Format("idreinfdeclaracaoevento", "int8", ComandoSql.OperadorRelacional.Igual, pIdReinfDeclaracaoEvento)
                + " ORDER BY numerolote DESC LIMIT 1";
            return base.SelectByQueryString<List<Types.DocumentoEletronicoLote_Documento>>(vSql).FirstOrDefault();
        }
        #endregion
    }
}
