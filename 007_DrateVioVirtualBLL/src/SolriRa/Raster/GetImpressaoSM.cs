using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>The query of the printable form of the monitoring request (SM) that Raster gave to a risk management request.</summary>
    public class GetImpressaoSM : BaseRaster
    {
        #region Construtores
        public GetImpressaoSM(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.GetImpressaoSM GerarGetImpressaoSM(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect)
        {
            R.GetImpressaoSM lConsulta = Requisicao<R.GetImpressaoSM>(pConfiguracao);
            lConsulta.CodSM = Codigo(pGerenciamentoRiscoSelect.NumeroGerenciamentoRisco, "SM");
            return lConsulta;
        }
        #endregion
    }
}
