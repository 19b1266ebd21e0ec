/*
 * Builds Raster's status query for a pre-SM, the same shape as the pre-SM query but of another
 * request type. Each overload turns its stored code into an int through Codigo. "42" gives
 * CodPreSM 42, whereas a missing or non-numeric code throws, so only pre-SMs Raster has numbered
 * can be polled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>The query of the state of the pre-request (pre-SM) that Raster gave to a pre-request or to a risk management request.</summary>
    public class GetStatusPreSM : BaseRaster
    {
        #region Construtores
        public GetStatusPreSM(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.GetStatusPreSM GerarGetStatusPreSM(Configuracao pConfiguracao, PreGerenciamentoRiscoSelectRetorno pPreGerenciamentoRiscoSelect)
        {
            R.GetStatusPreSM lConsulta = Requisicao<R.GetStatusPreSM>(pConfiguracao);
            lConsulta.CodPreSM = Codigo(pPreGerenciamentoRiscoSelect.NumeroPreGerenciamentoRisco, "Pré-SM");
            return lConsulta;
        }

        /// <summary>
        /// Reads CodigoPreGerenciamentoRisco, the pre-SM code stored on the risk management
        /// request, rather than the request's own SM number.
        /// </summary>
        public R.GetStatusPreSM GerarGetStatusPreSM(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect)
        {
            R.GetStatusPreSM lConsulta = Requisicao<R.GetStatusPreSM>(pConfiguracao);
            lConsulta.CodPreSM = Codigo(pGerenciamentoRiscoSelect.CodigoPreGerenciamentoRisco, "Pré-SM");
            return lConsulta;
        }
        #endregion
    }
}
