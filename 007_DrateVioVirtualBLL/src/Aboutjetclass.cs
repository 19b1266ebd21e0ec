using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The installation's own settings (table aboutjetclass, one row a configuration id).</summary>
    public class Aboutjetclass : BaseBLL
    {
        #region Construtores
        public Aboutjetclass() : base()
        {
        }

        public Aboutjetclass(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The configuration pId; a new one (all values empty) when there is none.</summary>
        public Types.Aboutjetclass Select(int pId)
        {
            return this.ConsultarUm<Types.Aboutjetclass>("select * from aboutjetclass where id = @id", Parametro("id", pId));
        }
        #endregion
    }
}
