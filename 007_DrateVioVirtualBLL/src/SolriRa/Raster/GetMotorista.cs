/*
 * Builds Raster's driver query on the shared request of BaseRaster.Requisicao, which sets the
 * environment ("Producao" only for the production setting, otherwise "Homologacao"), the login and
 * XML answers. The CPF goes in unchanged, formatting included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>The query of a driver (his CPF) at Raster.</summary>
    public class GetMotorista : BaseRaster
    {
        #region Construtores
        public GetMotorista(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.GetMotorista GerarGetMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pMotorista)
        {
            R.GetMotorista lConsulta = Requisicao<R.GetMotorista>(pConfiguracao);
            lConsulta.CPF = pMotorista;
            return lConsulta;
        }
        #endregion
    }
}
