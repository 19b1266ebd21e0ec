using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.BLL.PEF.Extratta.Versao1;

namespace DrateVio.Virtual.BLL.IntegracaoValePedagio.Extratta
{
    /// <summary>
    /// What every toll voucher request to Extratta carries (as its freight requests, BaseExtratta):
    /// the application's CNPJ (the company's head office) and the token of the configuration.
    /// </summary>
    public abstract class BaseValePedagioExtratta : BaseExtratta
    {
        protected static Dictionary<string, object> Requisicao(Types.IntegracaoValePedagio.ValePedagioSelectRetorno pValePedagio, Types.ConfiguracaoIntegracao pConfiguracao)
        {
            return Requisicao(pValePedagio.CnpjFilialMatriz, pConfiguracao.Login.Senha);
        }

        /// <summary>The trip's ends by their cities' IBGE codes, origin first.</summary>
        protected static object[] Localizacoes(Types.IntegracaoValePedagio.ValePedagioSelectRetorno pValePedagio)
        {
            return new[] { pValePedagio.CodigoIbgeOrigem, pValePedagio.CodigoIbgeDestino }
                .Select(c => (object)new Dictionary<string, object>() { { "IbgeCidade", c } }).ToArray();
        }
    }
}
