/*
 * Builds Raster's query for a research document on the shared request base. The code must parse as
 * an int: "123" becomes 123, while null, empty or "12a" make Codigo throw "Pesquisa sem código na
 * Raster." before any request is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>The query of the document of a research (its code at Raster).</summary>
    public class GetDocumentoPesquisaConsulta : BaseRaster
    {
        #region Construtores
        public GetDocumentoPesquisaConsulta(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.GetDocumentoPesquisaConsulta GerarGetDocumentoPesquisaConsulta(Configuracao pConfiguracao, int pGrupo, int pEmpresa, string pCodigoPesquisa)
        {
            R.GetDocumentoPesquisaConsulta lConsulta = Requisicao<R.GetDocumentoPesquisaConsulta>(pConfiguracao);
            lConsulta.CodPesquisa = Codigo(pCodigoPesquisa, "Pesquisa");
            return lConsulta;
        }
        #endregion
    }
}
