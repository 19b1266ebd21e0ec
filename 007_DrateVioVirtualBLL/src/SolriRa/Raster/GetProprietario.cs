/*
 * Builds Raster's owner query on the shared request of BaseRaster.Requisicao. The CPF or CNPJ is
 * passed through as given, so the caller decides its format, and the same field takes either kind
 * of document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>The query of a vehicle owner (his CPF/CNPJ) at Raster.</summary>
    public class GetProprietario : BaseRaster
    {
        #region Construtores
        public GetProprietario(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.GetProprietario GerarGetProprietario(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pProprietario)
        {
            R.GetProprietario lConsulta = Requisicao<R.GetProprietario>(pConfiguracao);
            lConsulta.CPFCNPJ = pProprietario;
            return lConsulta;
        }
        #endregion
    }
}
