using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.IxlaNor
{
    /// <summary>The record of a supplier's proposal to an electronic quotation (table cotacaoeletronica_proposta, keyed by id).</summary>
    public class CotacaoEletronica_Proposta : BaseBLL
    {
        #region Construtores
        public CotacaoEletronica_Proposta(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The record pId; id 0 when there is none.</summary>
        public Types.IxlaNor.CotacaoEletronica_Proposta Select(long pId)
        {
            return this.ConsultarUm<Types.IxlaNor.CotacaoEletronica_Proposta>("select * from cotacaoeletronica_proposta where id = @id", Parametro("id", pId));
        }

        /// <summary>Sets the state of the record pId.</summary>
        public int AlterarSituacao(long pId, int pSituacao)
        {
            return this.Executar("update cotacaoeletronica_proposta set situacaoproposta = @situacao where id = @id", Parametro("situacao", pSituacao), Parametro("id", pId));
        }
        #endregion
    }
}
