/*
 * Builds Raster's cancellation of an SM. NumeroGerenciamentoRisco must parse as an int, or Codigo
 * throws "SM sem código na Raster." The justification is copied unchanged, null or empty included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>The cancelling of the monitoring request (SM) that Raster gave to a risk management request, with its reason.</summary>
    public class SetCancelaSM : BaseRaster
    {
        #region Construtores
        public SetCancelaSM(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.SetCancelaSM GerarSetCancelaSM(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, string pJustificativa)
        {
            R.SetCancelaSM lCancela = Requisicao<R.SetCancelaSM>(pConfiguracao);
            lCancela.CodSM = Codigo(pGerenciamentoRiscoSelect.NumeroGerenciamentoRisco, "SM");
            lCancela.Justificativa = pJustificativa;
            return lCancela;
        }
        #endregion
    }
}
