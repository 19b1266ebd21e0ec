/*
 * Looks up the rows of pracapedagio_depara that map a toll plaza under one administrator.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The code under which an administrator knows a toll plaza (table pracapedagio_depara).
    /// </summary>
    public class PracaPedagio_DePara : BaseBLL
    {
        #region Construtores
        public PracaPedagio_DePara(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        /// <summary>
        /// Returns every row matching both the administrator and the plaza id, with the id compared
        /// as a string.
        /// </summary>
        public List<Types.PracaPedagio_DePara> SelectByPraca(int pAdministradoraPEF, string pIdPracaPedagio)
        {
            // The query has no order by, so the list comes in whatever order the database returns.
            return this.Consultar<Types.PracaPedagio_DePara>(
                "select * from pracapedagio_depara where administradorapef = @administradorapef and idpracapedagio = @idpracapedagio",
                Parametro("administradorapef", pAdministradoraPEF), Parametro("idpracapedagio", pIdPracaPedagio));
        }
        #endregion
    }
}
