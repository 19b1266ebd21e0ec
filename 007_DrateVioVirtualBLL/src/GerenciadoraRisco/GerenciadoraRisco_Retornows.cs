using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// What a risk manager's web service answered to a query (driver or vehicle research…),
    /// kept with the XML sent (table gerenciadorarisco_retornows, keyed by id).
    /// </summary>
    public class GerenciadoraRisco_Retornows : BaseBLL
    {
        #region Construtores
        public GerenciadoraRisco_Retornows(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public int GeraSequencia()
        {
            return this.ProximaSequencia("gerenciadorarisco_retornows", "id");
        }

        public void Insert(Types.GerenciadoraRisco_Retornows pRetorno)
        {
            this.Inserir("gerenciadorarisco_retornows", pRetorno);
        }
        #endregion
    }
}
