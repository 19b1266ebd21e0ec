using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.IxlaNor
{
    /// <summary>The record of a buyer registered on a quotation portal (table usuariocompradorportal_cotacaoeletronica, keyed by id).</summary>
    public class UsuarioCompradorPortal_CotacaoEletronica : BaseBLL
    {
        #region Construtores
        public UsuarioCompradorPortal_CotacaoEletronica(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The record pId; id 0 when there is none.</summary>
        public Types.IxlaNor.UsuarioCompradorPortal_CotacaoEletronica Select(long pId)
        {
            return this.ConsultarUm<Types.IxlaNor.UsuarioCompradorPortal_CotacaoEletronica>("select * from usuariocompradorportal_cotacaoeletronica where id = @id", Parametro("id", pId));
        }
        #endregion
    }
}
