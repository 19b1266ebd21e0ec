using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The taker's disagreements with a CT-e's service (table desacordoprestacaoservico).</summary>
    public class desaCordoPrestacaoServico : BaseBLL
    {
        #region Construtores
        public desaCordoPrestacaoServico(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>O desacordo de sequência pSequencia; HasRow falso quando não há.</summary>
        public Types.DesacordoPrestacaoServico Select(int pSequencia)
        {
            return this.ConsultarUm<Types.DesacordoPrestacaoServico>("select * from desacordoprestacaoservico where sequencia = @sequencia", Parametro("sequencia", pSequencia));
        }
        #endregion
    }
}
