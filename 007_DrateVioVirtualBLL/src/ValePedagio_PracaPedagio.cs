/*
 * Lists the toll plazas recorded for a single toll voucher.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The toll plazas a toll voucher pays (table valepedagio_pracapedagio).
    /// </summary>
    public class ValePedagio_PracaPedagio : BaseBLL
    {
        #region Construtores
        public ValePedagio_PracaPedagio(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        public List<Types.ValePedagio_PracaPedagio> SelectListagemByValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            // The voucher is matched on all six key parts, grupo through sequencia. The plazas
            // come back sorted ascending by ordem, so callers receive them in the sequence that
            // column records for the voucher.
            return this.Consultar<Types.ValePedagio_PracaPedagio>(
                @"select * from valepedagio_pracapedagio where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade
                   and diferenciadorsequencia = @diferenciadorsequencia and sequencia = @sequencia order by ordem",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadorsequencia", pDiferenciadorSequencia), Parametro("sequencia", pSequencia));
        }
        #endregion
    }
}
