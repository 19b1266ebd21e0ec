using System;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>
    /// Base of the service classes that callers hold in a using block; it holds nothing to free.
    /// </summary>
    public abstract class BaseObject : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
