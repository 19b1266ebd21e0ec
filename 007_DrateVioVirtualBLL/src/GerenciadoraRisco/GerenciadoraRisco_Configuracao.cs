using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// A company's configuration of a risk manager (table gerenciadorarisco_configuracao, keyed
    /// by id): its login and the access key a manager's login gives back.
    /// </summary>
    public class GerenciadoraRisco_Configuracao : BaseBLL
    {
        #region Construtores
        public GerenciadoraRisco_Configuracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The configuration pId; id 0 when there is none.</summary>
        public Types.GerenciadoraRisco_Configuracao Select(long pId)
        {
            return this.ConsultarUm<Types.GerenciadoraRisco_Configuracao>("select * from gerenciadorarisco_configuracao where id = @id", Parametro("id", (int)pId));
        }

        public void Update(Types.GerenciadoraRisco_Configuracao pConfiguracao)
        {
            this.Atualizar("gerenciadorarisco_configuracao", pConfiguracao, "id");
        }
        #endregion
    }
}
