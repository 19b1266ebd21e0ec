/*
 * Turns a connection string into Base64 text and back with AES. ConnectionStringEncrypt writes a
 * fresh IV and then the cipher text into one buffer. ConnectionStringDecrypt splits that buffer at
 * the IV length. Both get their key from CriaAes, which derives it the same way on every call.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>
    /// Encrypts a connection string for the config (ProjectInstaller writes it so) and reads it
    /// back (PelvivioConnection.LoadFromConfig): AES with a key derived from the product's name,
    /// a random IV before the cipher text, all in Base64.
    /// </summary>
    public class Krypto
    {
        #region Campos
        /// <summary>
        /// Salt for the key derivation in CriaAes; changing it makes every text already encrypted
        /// unreadable.
        /// </summary>
        private static readonly byte[] sal = Encoding.ASCII.GetBytes("DrateVio.Virtual.OpenAccess");
        #endregion

        #region Metodos
        public string ConnectionStringEncrypt(string pConnectionString)
        {
            using (Aes lAes = CriaAes())
            using (var lSaida = new MemoryStream())
            {
                // A new IV per call gives different output for the same text; it is written first
                // so decryption can find it.
                lAes.GenerateIV();
                lSaida.Write(lAes.IV, 0, lAes.IV.Length);
                // The CryptoStream must be disposed before ToArray, because disposing it writes
                // the last padded block.
                using (var lCripto = new CryptoStream(lSaida, lAes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] lTexto = Encoding.UTF8.GetBytes(pConnectionString);
                    lCripto.Write(lTexto, 0, lTexto.Length);
                }
                return Convert.ToBase64String(lSaida.ToArray());
            }
        }

        public string ConnectionStringDecrypt(string pConnectionStringEncrypt)
        {
            byte[] lDados = Convert.FromBase64String(pConnectionStringEncrypt);
            using (Aes lAes = CriaAes())
            {
                // AES blocks are 128 bits, so the first 16 bytes are the IV and the cipher text
                // starts at offset 16.
                byte[] lIV = new byte[lAes.BlockSize / 8];
                Array.Copy(lDados, lIV, lIV.Length);
                lAes.IV = lIV;
                using (var lCripto = new CryptoStream(new MemoryStream(lDados, lIV.Length, lDados.Length - lIV.Length), lAes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var lLeitor = new StreamReader(lCripto, Encoding.UTF8))
                    return lLeitor.ReadToEnd();
            }
        }

        private static Aes CriaAes()
        {
            Aes lAes = Aes.Create();
            // 1000 iterations of Rfc2898DeriveBytes yield 32 bytes, an AES-256 key.
            using (var lChave = new Rfc2898DeriveBytes("DrateVio.Virtual", sal, 1000))
                lAes.Key = lChave.GetBytes(32);
            return lAes;
        }
        #endregion
    }
}
