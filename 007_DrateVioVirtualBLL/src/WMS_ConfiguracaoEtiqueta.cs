/*
 * Reads the label configuration rows of one unit, matched on group, company, branch and unit, over
 * a connection that is handed in with each query rather than at construction.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The unit's WMS label printer and form (table wms_configuracaoetiqueta).</summary>
    public class WMS_ConfiguracaoEtiqueta : BaseBLL
    {
        #region Construtores
        public WMS_ConfiguracaoEtiqueta() : base()
        {
        }
        #endregion

        #region Métodos Públicos
        public List<Types.WMS_ConfiguracaoEtiqueta> configuracaoUnidade(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            // The constructor takes no connection, so this assignment must come before the query;
            // the instance keeps the last connection given.
            this.Conexao = pConexao;
            return this.Consultar<Types.WMS_ConfiguracaoEtiqueta>("select * from wms_configuracaoetiqueta where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade));
        }
        #endregion
    }
}
