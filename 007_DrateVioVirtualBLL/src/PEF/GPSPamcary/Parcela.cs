using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.PEF.GPSPamcary
{
    /// <summary>The instalments of the contracts integrated through an administrator, on the caller's connection.</summary>
    public class Parcela : BaseBLL
    {
        #region Construtores
        public Parcela(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion
    }
}
