using System.Text;

namespace DrateVio.Virtual.Util
{
    public static class EncodingHelper
    {
        #region StrToByteArray
        /// <summary>Os bytes do texto em UTF-8 (a codificação dos XML dos documentos eletrônicos).</summary>
        public static byte[] StrToByteArray(string pTexto)
        {
            return Encoding.UTF8.GetBytes(pTexto);
        }
        #endregion
    }
}
