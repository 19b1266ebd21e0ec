using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// What a return code of a tax authority (empresa, e.g. 168 SEFAZ RS) makes of the batch and
    /// of the document it names (public.documentoeletronicoretorno).
    /// </summary>
    public class DocumentoEletronicoRetorno : BaseDALFactory
    {
        #region Construtores
        public DocumentoEletronicoRetorno(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.Schema = "public";
            this.Tabela = "documentoeletronicoretorno";
        }
        #endregion

        #region Select
        /// <summary>The states that the code pCodigoRetorno of the authority pEmpresa gives; null when it has none.</summary>
        public Types.DocumentoEletronicoRetorno Select(int pEmpresa, int pCodigoRetorno)
        {
            string vWhere = ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa)
                + ComandoSql.Where.Format("codigoretorno", "int4", ComandoSql.OperadorRelacional.Igual, pCodigoRetorno, ComandoSql.OperadorLogico.AND);
            return base.Select<List<Types.DocumentoEletronicoRetorno>>(vWhere).FirstOrDefault();
        }
        #endregion
    }
}
