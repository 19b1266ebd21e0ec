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

        #region RemoveAcentuacao
        /// <summary>pTexto sem os acentos (á -> a, ç -> c); nulo ou vazio volta como veio.</summary>
        public static string RemoveAcentuacao(this string pTexto)
        {
            if (string.IsNullOrEmpty(pTexto))
                return pTexto;
            string lDecomposto = pTexto.Normalize(System.Text.NormalizationForm.FormD);
            var lTexto = new System.Text.StringBuilder();
            foreach (char lCaractere in lDecomposto)
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(lCaractere) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    lTexto.Append(lCaractere);
            return lTexto.ToString().Normalize(System.Text.NormalizationForm.FormC);
        }
        #endregion
    }
}
