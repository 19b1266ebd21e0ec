/*
 * Reads a company's Fusion configuration, one row per grupo and empresa, through the connection
 * given to the constructor.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Manutencao
{
    /// <summary>A company's Fusion address and login (table manutencao.integracaofusion_configuracao).</summary>
    public class Integracaofusion_Configuracao : BaseBLL
    {
        #region Construtores
        public Integracaofusion_Configuracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The company's configuration; HasRow false when it has none.</summary>
        public Types.Manutencao.Integracaofusion_Configuracao Select(int pGrupo, int pEmpresa)
        {
            // Only grupo and empresa are matched: the configuration applies to the whole company,
            // not to a branch or unit.
            return this.ConsultarUm<Types.Manutencao.Integracaofusion_Configuracao>("select * from manutencao.integracaofusion_configuracao where grupo = @grupo and empresa = @empresa",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa));
        }
        #endregion
    }
}
