using System;

namespace DrateVio.Virtual.OpenAccess.Exceptions
{
    /// <summary>
    /// The database of a PelvivioConnection could not be reached; ConnectionString names it.
    /// </summary>
    [Serializable]
    public class PelvivioConnectionException : Exception
    {
        public PelvivioConnectionException(string pMensagem, string pConnectionString, Exception pInnerException)
            : base(pMensagem, pInnerException)
        {
            this.ConnectionString = pConnectionString;
        }

        public string ConnectionString { get; private set; }
    }
}
