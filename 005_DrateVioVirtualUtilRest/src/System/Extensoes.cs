using System.Collections.Generic;
using System.Linq;

namespace System
{
    /// <summary>
    /// Extensões que os chamadores usam em textos e valores com só "using System;" (LPad, In).
    /// </summary>
    public static class Extensoes
    {
        #region LPad
        /// <summary>Completa o texto à esquerda com pCaractere até pTamanho; um texto maior fica como está.</summary>
        public static string LPad(this string pTexto, int pTamanho, char pCaractere)
        {
            return (pTexto ?? string.Empty).PadLeft(pTamanho, pCaractere);
        }
        #endregion

        #region In
        /// <summary>Se o valor é um dos da lista.</summary>
        public static bool In<T>(this T pValor, params T[] pLista)
        {
            return pLista.Contains(pValor);
        }
        #endregion

        #region IsNotNullOrWhiteSpace
        /// <summary>Se o texto tem algum caractere que não é espaço.</summary>
        public static bool IsNotNullOrWhiteSpace(this string pTexto)
        {
            return !string.IsNullOrWhiteSpace(pTexto);
        }
        #endregion

        #region RemoveDiacritics
        /// <summary>O texto sem acentos nem cedilhas (as letras com diacríticos viram a letra base); nulo fica nulo.</summary>
        public static string RemoveDiacritics(this string pTexto)
        {
            if (pTexto == null)
                return null;
            var lTexto = new System.Text.StringBuilder();
            foreach (char lCaractere in pTexto.Normalize(System.Text.NormalizationForm.FormD))
                if (Globalization.CharUnicodeInfo.GetUnicodeCategory(lCaractere) != Globalization.UnicodeCategory.NonSpacingMark)
                    lTexto.Append(lCaractere);
            return lTexto.ToString().Normalize(System.Text.NormalizationForm.FormC);
        }
        #endregion

        #region Right
        /// <summary>Os últimos pTamanho caracteres de pTexto (o texto todo quando é mais curto).</summary>
        public static string Right(this string pTexto, int pTamanho)
        {
            return pTexto.Length <= pTamanho ? pTexto : pTexto.Substring(pTexto.Length - pTamanho);
        }
        #endregion

        #region GetXmlEnumValue
        /// <summary>O nome do valor no XML (o XmlEnumAttribute do membro); sem ele, o nome do membro.</summary>
        public static string GetXmlEnumValue(this Enum pValor)
        {
            Reflection.FieldInfo lCampo = pValor.GetType().GetField(pValor.ToString());
            var lAtributo = lCampo == null ? null : (Xml.Serialization.XmlEnumAttribute)Attribute.GetCustomAttribute(lCampo, typeof(Xml.Serialization.XmlEnumAttribute));
            return lAtributo != null && lAtributo.Name != null ? lAtributo.Name : pValor.ToString();
        }
        #endregion

        #region ToInt32
        /// <summary>O valor (número, enum ou texto numérico) como int, por Convert.ToInt32.</summary>
        public static int ToInt32(this object pValor)
        {
            return Convert.ToInt32(pValor);
        }
        #endregion
    }
}
