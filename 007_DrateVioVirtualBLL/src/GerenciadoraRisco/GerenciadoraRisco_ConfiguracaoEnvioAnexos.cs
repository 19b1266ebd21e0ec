using System.Collections.Generic;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The types of attached file a risk manager account receives with a driver's or vehicle's
    /// record (table gerenciadorarisco_configuracaoenvioanexos).
    /// </summary>
    public class GerenciadoraRisco_ConfiguracaoEnvioAnexos : BaseBLL
    {
        #region Construtores
        public GerenciadoraRisco_ConfiguracaoEnvioAnexos() : base()
        {
        }
        #endregion

        #region Métodos Públicos
        public List<Types.GerenciadoraRisco_ConfiguracaoEnvioAnexos> SelectByContaGerenciadoraRisco(long pIdContaGerenciadoraRisco)
        {
            return this.Consultar<Types.GerenciadoraRisco_ConfiguracaoEnvioAnexos>(
                "select idtipoarquivobinario from gerenciadorarisco_configuracaoenvioanexos where idcontagerenciadorarisco = @conta order by idtipoarquivobinario",
                Parametro("conta", pIdContaGerenciadoraRisco));
        }
        #endregion
    }
}
