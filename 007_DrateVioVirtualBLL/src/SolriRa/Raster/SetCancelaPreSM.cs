/*
 * Builds Raster's cancellation of a pre-SM from a pre-request or a risk management request. The
 * code goes through Codigo, so a pre-SM without a numeric code cannot be cancelled: the call
 * throws "Pré-SM sem código na Raster." and returns no request object. Unlike SetCancelaSM, no
 * reason is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>The cancelling of the pre-request (pre-SM) that Raster gave to a pre-request or to a risk management request.</summary>
    public class SetCancelaPreSM : BaseRaster
    {
        #region Construtores
        public SetCancelaPreSM(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.SetCancelaPreSM GerarSetCancelaPreSM(Configuracao pConfiguracao, PreGerenciamentoRiscoSelectRetorno pPreGerenciamentoRiscoSelect)
        {
            R.SetCancelaPreSM lCancela = Requisicao<R.SetCancelaPreSM>(pConfiguracao);
            lCancela.CodPreSM = Codigo(pPreGerenciamentoRiscoSelect.NumeroPreGerenciamentoRisco, "Pré-SM");
            return lCancela;
        }

        /// <summary>
        /// Takes the pre-SM code kept on the risk management request, not its SM number in
        /// NumeroGerenciamentoRisco.
        /// </summary>
        public R.SetCancelaPreSM GerarSetCancelaPreSM(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect)
        {
            R.SetCancelaPreSM lCancela = Requisicao<R.SetCancelaPreSM>(pConfiguracao);
            lCancela.CodPreSM = Codigo(pGerenciamentoRiscoSelect.CodigoPreGerenciamentoRisco, "Pré-SM");
            return lCancela;
        }
        #endregion
    }
}
