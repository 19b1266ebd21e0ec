using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The alerts a risk manager gives on pre-requests (table gerenciadorarisco_alerta, keyed by
    /// id): its code at the manager and the action a pre-request with it takes.
    /// </summary>
    public class GerenciadoraRisco_Alerta : BaseBLL
    {
        #region Construtores
        public GerenciadoraRisco_Alerta(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public int GeraSequencia()
        {
            return this.ProximaSequencia("gerenciadorarisco_alerta", "id");
        }

        /// <summary>The alert of code pCodigoExterno of the manager pIdGerenciadoraRisco; HasRow false when there is none.</summary>
        public Types.GerenciadoraRisco_Alerta Select(string pCodigoExterno, int pIdGerenciadoraRisco)
        {
            return this.ConsultarUm<Types.GerenciadoraRisco_Alerta>(
                "select * from gerenciadorarisco_alerta where codigoexterno = @codigo and idgerenciadorarisco = @id",
                Parametro("codigo", pCodigoExterno), Parametro("id", pIdGerenciadoraRisco));
        }

        public void Insert(Types.GerenciadoraRisco_Alerta pAlerta)
        {
            this.Inserir("gerenciadorarisco_alerta", pAlerta);
        }
        #endregion
    }
}
