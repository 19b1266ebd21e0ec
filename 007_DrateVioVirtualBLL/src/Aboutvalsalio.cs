using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The software house's own data as the EFD-Reinf contributor record (R-1000) declares it
    /// (table aboutvalsalio, one row a configuration id).
    /// </summary>
    public class Aboutvalsalio : BaseBLL
    {
        #region Construtores
        public Aboutvalsalio(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The configuration pId; null when there is none.</summary>
        public Types.Aboutvalsalio Select(int pId)
        {
            return this.Consultar<Types.Aboutvalsalio>("select * from aboutvalsalio where id = @id", Parametro("id", pId)).FirstOrDefault();
        }
        #endregion
    }
}
