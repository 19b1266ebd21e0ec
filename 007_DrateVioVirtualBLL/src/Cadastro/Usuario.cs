using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The users of the system (table usuario, keyed by codigo).</summary>
    public class Usuario : BaseBLL
    {
        #region Construtores
        public Usuario(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The user pCodigo; an empty one when there is none.</summary>
        public Types.Usuario Select(int pCodigo)
        {
            return this.ConsultarUm<Types.Usuario>("select * from usuario where codigo = @codigo", Parametro("codigo", pCodigo));
        }
        #endregion
    }
}
