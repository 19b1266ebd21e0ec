using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>How a guide is issued for a state (table ixlanor.gnre_parametrizacao): creditor, receita, document kind, layout version.</summary>
    public class Gnre_Parametrizacao : BaseBLL
    {
        #region Construtores
        public Gnre_Parametrizacao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The parameters of the state pUf of the country pPais; null when there are none.</summary>
        public Types.Ixlanor.Gnre_Parametrizacao SelectByUF(string pUf, string pPais)
        {
            return this.Consultar<Types.Ixlanor.Gnre_Parametrizacao>("select * from ixlanor.gnre_parametrizacao where uf = @uf and pais = @pais",
                Parametro("uf", pUf), Parametro("pais", pPais)).FirstOrDefault();
        }
        #endregion
    }
}
