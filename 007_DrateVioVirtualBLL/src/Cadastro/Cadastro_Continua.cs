using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The rest of a person's record: driving licence, PIS… (table cadastro_continua, keyed by codigo).</summary>
    public class Cadastro_Continua : BaseBLL
    {
        #region Construtores
        public Cadastro_Continua(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The rest of the record of pCodigo; HasRow false when there is none.</summary>
        public Types.Cadastro_Continua Select(string pCodigo)
        {
            return this.ConsultarUm<Types.Cadastro_Continua>("select * from cadastro_continua where codigo = @codigo", Parametro("codigo", pCodigo));
        }
        #endregion
    }
}
