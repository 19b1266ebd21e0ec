using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The people and companies (table cadastro, keyed by their code, a CNPJ/CPF or other).</summary>
    public class Cadastro : BaseBLL
    {
        #region Construtores
        public Cadastro(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The record of pCodigo; HasRow false when there is none.</summary>
        public Types.Cadastro Select(string pCodigo)
        {
            return this.ConsultarUm<Types.Cadastro>("select * from cadastro where codigo = @codigo", Parametro("codigo", pCodigo));
        }
        #endregion
    }
}
