using System;
using System.Security.Cryptography.X509Certificates;

namespace DrateVio.Virtual.Util
{
    /// <summary>
    /// Certificados digitais (A1) da empresa, instalados no repositório "My" do usuário ou da
    /// máquina e achados pelo número de série guardado na configuração.
    /// </summary>
    public static class CertificadoDigital
    {
        #region GetCertificado
        public static X509Certificate2 GetCertificado(string pNumeroSerial)
        {
            if (string.IsNullOrWhiteSpace(pNumeroSerial))
                throw new ArgumentException("Número de série do certificado digital não informado.");

            string lSerial = pNumeroSerial.Replace(" ", string.Empty);
            foreach (StoreLocation lLocal in new[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
            {
                var lStore = new X509Store(StoreName.My, lLocal);
                try
                {
                    lStore.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                    X509Certificate2Collection lEncontrados = lStore.Certificates.Find(X509FindType.FindBySerialNumber, lSerial, false);
                    if (lEncontrados.Count > 0)
                        return lEncontrados[0];
                }
                catch (System.Security.Cryptography.CryptographicException)
                {
                    // Repositório inexistente neste local: procura no próximo.
                }
                finally
                {
                    lStore.Close();
                }
            }
            throw new Exception(string.Format("Certificado digital de número de série {0} não encontrado.", pNumeroSerial));
        }
        #endregion
    }
}
