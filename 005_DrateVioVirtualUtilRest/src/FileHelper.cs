using System.Text;

namespace DrateVio.Virtual.Util
{
    /// <summary>Files held as bytes turned into text to be kept in a memo field.</summary>
    public static class FileHelper
    {
        #region ReadTextFile
        /// <summary>The bytes as text, a character a byte (ISO-8859-1), so a binary file such as a PDF comes back whole; null for null.</summary>
        public static string ReadTextFile(byte[] pConteudo)
        {
            return pConteudo == null ? null : Encoding.GetEncoding("ISO-8859-1").GetString(pConteudo);
        }
        #endregion
    }
}
