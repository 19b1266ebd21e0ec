namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>
    /// The connection that every DAL, BLL and service class is handed (see PelvivioConnectionBase).
    /// </summary>
    public class PelvivioConnection : PelvivioConnectionBase
    {
        #region Construtores
        public PelvivioConnection()
        {
        }

        public PelvivioConnection(string pProviderName, string pConnectionString)
            : base(pProviderName, pConnectionString)
        {
        }
        #endregion
    }
}
