/*
 * Builds Raster's tractor query: the shared request from BaseRaster.Requisicao plus the plate as
 * given. It differs from GetCarreta's only in the request type it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>The query of a tractor (its plate) at Raster.</summary>
    public class GetVeiculo : BaseRaster
    {
        #region Construtores
        public GetVeiculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.GetVeiculo GerarGetVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pVeiculo)
        {
            R.GetVeiculo lConsulta = Requisicao<R.GetVeiculo>(pConfiguracao);
            lConsulta.Placa = pVeiculo;
            return lConsulta;
        }
        #endregion
    }
}
