/*
 * Builds the request that turns a pre-SM into an SM at Raster. The pre-SM code already arrives as
 * an int, so unlike the other pre-SM requests no Codigo parse or error happens here, and the
 * caller must supply a real code. The carrier CNPJ and control number come from the risk
 * management request unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>The turning of the pre-request pCodigoPreSM into the monitoring request (SM) of a risk management request: its carrier and control number.</summary>
    public class SetEfetivaPreSM : BaseRaster
    {
        #region Construtores
        public SetEfetivaPreSM(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.SetEfetivaPreSM GerarSetEfetivaPreSM(Configuracao pConfiguracao, int pCodigoPreSM, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect)
        {
            R.SetEfetivaPreSM lEfetiva = Requisicao<R.SetEfetivaPreSM>(pConfiguracao);
            lEfetiva.CodPreSM = pCodigoPreSM;
            lEfetiva.CNPJTransportadora = pGerenciamentoRiscoSelect.CnpjTransportadora;
            lEfetiva.NumeroControle = pGerenciamentoRiscoSelect.NumeroControleInterno;
            return lEfetiva;
        }
        #endregion
    }
}
