using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The cities by country, state and name, with their IBGE code (table cidade_parametro).</summary>
    public class Cidade_Parametro : BaseBLL
    {
        #region Construtores
        public Cidade_Parametro(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// The city pCidade of pUf in pPais (the name compared without regard to case); HasRow
        /// false and no IBGE code when there is none.
        /// </summary>
        public Types.Cidade_Parametro Select(object pPais, object pUf, object pCidade)
        {
            return this.ConsultarUm<Types.Cidade_Parametro>(
                "select * from cidade_parametro where pais::text = @pais and upper(uf) = upper(@uf) and upper(cidade::text) = upper(@cidade)",
                Parametro("pais", Convert.ToString(pPais)), Parametro("uf", Convert.ToString(pUf)), Parametro("cidade", Convert.ToString(pCidade)));
        }
        #endregion
    }
}
