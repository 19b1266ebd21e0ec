namespace DrateVio.Virtual.Util
{
    /// <summary>
    /// A cifra das connection strings de OpenAccess.Krypto, pelo nome que o instalador usa.
    /// </summary>
    public class Krypto : DrateVio.Virtual.OpenAccess.Krypto
    {
    }
}
