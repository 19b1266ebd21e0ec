/*
 * Builds Raster's trailer query. BaseRaster.Requisicao fills the environment, login and XML answer
 * type from the configuration, and the plate is set exactly as passed, with no trimming or check,
 * so an empty plate still yields a request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>The query of a trailer (its plate) at Raster.</summary>
    public class GetCarreta : BaseRaster
    {
        #region Construtores
        public GetCarreta(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.GetCarreta GerarGetCarreta(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pVeiculo)
        {
            R.GetCarreta lConsulta = Requisicao<R.GetCarreta>(pConfiguracao);
            lConsulta.Placa = pVeiculo;
            return lConsulta;
        }
        #endregion
    }
}
