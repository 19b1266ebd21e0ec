/*
 * Builds Raster's pre-SM query on the shared request base from either source of the pre-SM code.
 * Both overloads parse the code with Codigo, so a record with no numeric code throws "Pré-SM sem
 * código na Raster." instead of yielding a request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>The query of the pre-request (pre-SM) that Raster gave to a pre-request or to a risk management request.</summary>
    public class GetPreSM : BaseRaster
    {
        #region Construtores
        public GetPreSM(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.GetPreSM GerarGetPreSM(Configuracao pConfiguracao, PreGerenciamentoRiscoSelectRetorno pPreGerenciamentoRiscoSelect)
        {
            R.GetPreSM lConsulta = Requisicao<R.GetPreSM>(pConfiguracao);
            lConsulta.CodPreSM = Codigo(pPreGerenciamentoRiscoSelect.NumeroPreGerenciamentoRisco, "Pré-SM");
            return lConsulta;
        }

        /// <summary>
        /// For a risk management request the code is CodigoPreGerenciamentoRisco, not
        /// NumeroGerenciamentoRisco, which the SM requests read as the SM's number.
        /// </summary>
        public R.GetPreSM GerarGetPreSM(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect)
        {
            R.GetPreSM lConsulta = Requisicao<R.GetPreSM>(pConfiguracao);
            lConsulta.CodPreSM = Codigo(pGerenciamentoRiscoSelect.CodigoPreGerenciamentoRisco, "Pré-SM");
            return lConsulta;
        }
        #endregion
    }
}
