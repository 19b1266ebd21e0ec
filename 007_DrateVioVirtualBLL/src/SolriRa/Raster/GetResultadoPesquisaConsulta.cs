using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>The query of the result of the research of a driver (pMotorista, with pPlaca null) or of a vehicle (pPlaca, with pMotorista null) at Raster.</summary>
    public class GetResultadoPesquisaConsulta : BaseRaster
    {
        #region Construtores
        public GetResultadoPesquisaConsulta(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.GetResultadoPesquisaConsulta GerarGetResultadoPesquisaConsulta(Configuracao pConfiguracao, int pGrupo, int pEmpresa, string pMotorista, string pPlaca)
        {
            R.GetResultadoPesquisaConsulta lConsulta = Requisicao<R.GetResultadoPesquisaConsulta>(pConfiguracao);
            lConsulta.CPFMotorista = pMotorista;
            lConsulta.Placa = pPlaca;
            return lConsulta;
        }
        #endregion
    }
}
