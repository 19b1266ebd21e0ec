using System.Text;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// The electronic freight payments (contracts of freight, CIOT) of a company
    /// (public.pagamentoeletronicofrete), keyed by grupo, empresa and sequencia.
    /// </summary>
    public class PagamentoEletronicoFrete : BaseDALFactory
    {
        #region Construtores
        public PagamentoEletronicoFrete(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.Schema = "public";
            this.Tabela = "pagamentoeletronicofrete";
        }
        #endregion

        #region Select
        /// <summary>The payment; HasRow false when there is none.</summary>
        public Types.PagamentoEletronicoFrete Select(int pGrupo, int pEmpresa, long pSequencia)
        {
            StringBuilder vClausula = new StringBuilder();
            vClausula.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            vClausula.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            vClausula.AppendLine(ComandoSql.Where.Format("sequencia", "int8", ComandoSql.OperadorRelacional.Igual, pSequencia, ComandoSql.OperadorLogico.AND));
            return base.Select<Types.PagamentoEletronicoFrete>(vClausula.ToString());
        }
        #endregion
    }
}
