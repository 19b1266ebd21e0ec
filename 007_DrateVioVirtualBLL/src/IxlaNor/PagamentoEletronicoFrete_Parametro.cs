using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.IxlaNor
{
    /// <summary>The print form of a unit's pagamentoeletronicofrete documents (ixlanor.pagamentoeletronicofrete_parametro).</summary>
    public class PagamentoEletronicoFrete_Parametro : BaseBLL
    {
        #region Construtores
        public PagamentoEletronicoFrete_Parametro(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The parameters of the unit; a new one (HasRow false) when it has none.</summary>
        public Types.IxlaNor.PagamentoEletronicoFrete_Parametro Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            return this.ConsultarUm<Types.IxlaNor.PagamentoEletronicoFrete_Parametro>("select * from ixlanor.pagamentoeletronicofrete_parametro where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade));
        }
        #endregion
    }
}
