using System.Collections.Generic;

namespace DrateVio.Virtual.Util
{
    public static class StringExtensions
    {
        #region GetSubStrings
        /// <summary>
        /// Os trechos entre cada pInicio e o pFim seguinte, na ordem em que aparecem. Um pInicio
        /// sem pFim depois dele não dá trecho.
        /// </summary>
        public static IEnumerable<string> GetSubStrings(this string pTexto, string pInicio, string pFim)
        {
            int lPosicao = 0;
            while ((lPosicao = pTexto.IndexOf(pInicio, lPosicao, System.StringComparison.Ordinal)) >= 0)
            {
                int lInicio = lPosicao + pInicio.Length;
                int lFim = pTexto.IndexOf(pFim, lInicio, System.StringComparison.Ordinal);
                if (lFim < 0)
                    yield break;
                yield return pTexto.Substring(lInicio, lFim - lInicio);
                lPosicao = lFim + pFim.Length;
            }
        }
        #endregion

        #region Left
        /// <summary>Os primeiros pTamanho caracteres de pTexto (o texto todo quando é mais curto).</summary>
        public static string Left(this string pTexto, int pTamanho)
        {
            return pTexto.Length <= pTamanho ? pTexto : pTexto.Substring(0, pTamanho);
        }
        #endregion
    }
}
