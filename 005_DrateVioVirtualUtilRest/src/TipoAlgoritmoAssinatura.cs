namespace DrateVio.Virtual.Util
{
    public enum TipoAlgoritmoAssinatura
    {
        /// <summary>RSA com SHA-1 (rsa-sha1 e digest sha1), o que as SEFAZ e prefeituras pedem.</summary>
        Sha1 = 1
    }
}
