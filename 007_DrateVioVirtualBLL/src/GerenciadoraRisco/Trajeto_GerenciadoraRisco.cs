using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The code under which a route of the company (trajeto) was registered at a risk manager,
    /// and when (table trajeto_gerenciadorarisco, keyed by grupo, empresa, trajeto and idgerenciadorarisco).
    /// </summary>
    public class Trajeto_GerenciadoraRisco : BaseBLL
    {
        #region Construtores
        public Trajeto_GerenciadoraRisco(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The registration of the route at the risk manager; HasRow false when it was never sent.</summary>
        public Types.Trajeto_GerenciadoraRisco Select(int pGrupo, int pEmpresa, int pTrajeto, int pIdGerenciadoraRisco)
        {
            return this.ConsultarUm<Types.Trajeto_GerenciadoraRisco>(
                "select * from trajeto_gerenciadorarisco where grupo = @grupo and empresa = @empresa and trajeto = @trajeto and idgerenciadorarisco = @idgerenciadorarisco",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("trajeto", pTrajeto), Parametro("idgerenciadorarisco", pIdGerenciadoraRisco));
        }

        public void Insert(Types.Trajeto_GerenciadoraRisco pTrajeto)
        {
            this.Inserir("trajeto_gerenciadorarisco", pTrajeto);
        }

        public void Update(Types.Trajeto_GerenciadoraRisco pTrajeto)
        {
            this.Atualizar("trajeto_gerenciadorarisco", pTrajeto, "grupo", "empresa", "trajeto", "idgerenciadorarisco");
        }
        #endregion
    }
}
