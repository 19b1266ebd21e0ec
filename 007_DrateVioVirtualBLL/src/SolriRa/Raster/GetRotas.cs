using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>The query of the routes registered at Raster for the risk manager pIdGerenciadoraRisco, filtered by the arguments that are not null.</summary>
    public class GetRotas : BaseRaster
    {
        #region Construtores
        public GetRotas(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.GetRotas GerarGetRotas(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, int? pCodRota, string pDescricao, int? pCodIBGECidadeOrigem)
        {
            R.GetRotas lConsulta = Requisicao<R.GetRotas>(pConfiguracao);
            lConsulta.CodRota = pCodRota;
            lConsulta.Descricao = pDescricao;
            lConsulta.CodIBGECidadeOrigem = pCodIBGECidadeOrigem;
            return lConsulta;
        }
        #endregion
    }
}
