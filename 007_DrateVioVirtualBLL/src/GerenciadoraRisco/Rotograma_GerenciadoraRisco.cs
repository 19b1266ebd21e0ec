using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The code under which a vehicle's route plan (rotograma: its plate and the plan's number)
    /// was registered at a risk manager (table rotograma_gerenciadorarisco, keyed by id).
    /// </summary>
    public class Rotograma_GerenciadoraRisco : BaseBLL
    {
        #region Construtores
        public Rotograma_GerenciadoraRisco(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The registration of the plan at the risk manager; HasRow false when it was never sent.</summary>
        public Types.Rotograma_GerenciadoraRisco Select(int pGrupo, int pEmpresa, string pVeiculo, int pSequencia, int pIdGerenciadoraRisco)
        {
            return this.ConsultarUm<Types.Rotograma_GerenciadoraRisco>(
                "select * from rotograma_gerenciadorarisco where grupo = @grupo and empresa = @empresa and veiculo = @veiculo and sequencia = @sequencia and idgerenciadorarisco = @idgerenciadorarisco",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("veiculo", pVeiculo), Parametro("sequencia", pSequencia), Parametro("idgerenciadorarisco", pIdGerenciadoraRisco));
        }

        public int GerarSequencia()
        {
            return this.ProximaSequencia("rotograma_gerenciadorarisco", "id");
        }

        public void Insert(Types.Rotograma_GerenciadoraRisco pRotograma)
        {
            this.Inserir("rotograma_gerenciadorarisco", pRotograma);
        }

        public void Update(Types.Rotograma_GerenciadoraRisco pRotograma)
        {
            this.Atualizar("rotograma_gerenciadorarisco", pRotograma, "id");
        }
        #endregion
    }
}
