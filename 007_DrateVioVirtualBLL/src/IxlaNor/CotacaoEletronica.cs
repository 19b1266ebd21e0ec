using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.IxlaNor
{
    /// <summary>The record of an electronic quotation (its state and the portal that handles it) (table cotacaoeletronica, keyed by id).</summary>
    public class CotacaoEletronica : BaseBLL
    {
        #region Construtores
        public CotacaoEletronica(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The record pId; id 0 when there is none.</summary>
        public Types.IxlaNor.CotacaoEletronica Select(long pId)
        {
            return this.ConsultarUm<Types.IxlaNor.CotacaoEletronica>("select * from cotacaoeletronica where id = @id", Parametro("id", pId));
        }

        /// <summary>Sets the state of the record pId.</summary>
        public int AlterarSituacao(long pId, int pSituacao)
        {
            return this.Executar("update cotacaoeletronica set situacao = @situacao where id = @id", Parametro("situacao", pSituacao), Parametro("id", pId));
        }
        #endregion
    }
}
