using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The instalments of a freight contract (pagamentoeletronicofrete_parcela), by their sequence within the contract.</summary>
    public class PagamentoEletronicoFrete_Parcela : BaseBLL
    {
        #region Construtores
        public PagamentoEletronicoFrete_Parcela() : base()
        {
        }

        public PagamentoEletronicoFrete_Parcela(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        /// <summary>The contract's instalment pSequenciaParcela; HasRow false when there is none.</summary>
        public Types.PagamentoEletronicoFrete_Parcela Select(int pGrupo, int pEmpresa, long pSequenciaPEF, int pSequenciaParcela)
        {
            return this.ConsultarUm<Types.PagamentoEletronicoFrete_Parcela>(
                "select * from pagamentoeletronicofrete_parcela where grupo = @grupo and empresa = @empresa and sequencia = @sequencia and sequenciaparcela = @parcela",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF), Parametro("parcela", pSequenciaParcela));
        }

        /// <summary>Writes the instalment's fields to its row (grupo, empresa, sequencia, sequenciaparcela).</summary>
        public int Update(Types.PagamentoEletronicoFrete_Parcela pParcela)
        {
            return this.Atualizar("pagamentoeletronicofrete_parcela", pParcela, "grupo", "empresa", "sequencia", "sequenciaparcela");
        }
        #endregion
    }
}
