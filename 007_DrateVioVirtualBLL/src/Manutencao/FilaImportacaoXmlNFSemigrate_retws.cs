/*
 * Keeps the InvoiCy replies of a download request, one row per request, operation and complement.
 * Select looks a row up by those three values, GeraSequencia gives the next id as the current
 * maximum plus one, and Insert and Update write whole records, Update matching on id.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Manutencao
{
    /// <summary>The InvoiCy replies kept for the download requests (table manutencao.filaimportacaoxmlnfsemigrate_retws).</summary>
    public class FilaImportacaoXmlNFSemigrate_retws : BaseBLL
    {
        #region Construtores
        public FilaImportacaoXmlNFSemigrate_retws() : base()
        {
        }
        #endregion

        #region Métodos
        /// <summary>The reply kept for the request, operation and protocol; a new one (HasRow false) when none.</summary>
        public Types.NFSe.Migrate.FilaImportacaoXmlNFSemigrate_retws Select(long pIdFila, int pOperacao, string pComplemento)
        {
            // "is not distinct from" lets a null pComplemento match a row whose complemento is
            // null, which a plain = comparison never would.
            return this.ConsultarUm<Types.NFSe.Migrate.FilaImportacaoXmlNFSemigrate_retws>(
                "select * from manutencao.filaimportacaoxmlnfsemigrate_retws where idfilaimportxmlnfsemig = @idfila and operacao = @operacao and complemento is not distinct from @complemento",
                Parametro("idfila", pIdFila), Parametro("operacao", pOperacao), Parametro("complemento", pComplemento));
        }

        /// <summary>The next id.</summary>
        public long GeraSequencia()
        {
            // coalesce makes the first id 1 on an empty table; with a maximum of 41 the result is
            // 42.
            return System.Convert.ToInt64(this.Escalar("select coalesce(max(id), 0) + 1 from manutencao.filaimportacaoxmlnfsemigrate_retws"));
        }

        public void Insert(Types.NFSe.Migrate.FilaImportacaoXmlNFSemigrate_retws pRetorno)
        {
            this.Inserir("manutencao.filaimportacaoxmlnfsemigrate_retws", pRetorno);
        }

        public void Update(Types.NFSe.Migrate.FilaImportacaoXmlNFSemigrate_retws pRetorno)
        {
            // The row is found by id, so pRetorno must carry the id of an existing row.
            this.Atualizar("manutencao.filaimportacaoxmlnfsemigrate_retws", pRetorno, "id");
        }
        #endregion
    }
}
