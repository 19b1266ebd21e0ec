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

        #region GetXmlEnumValue
        /// <summary>O nome do valor no XML (o XmlEnumAttribute do membro); sem ele, o nome do membro.</summary>
        public static string GetXmlEnumValue(this Enum pValor)
        {
            Reflection.FieldInfo lCampo = pValor.GetType().GetField(pValor.ToString());
            var lAtributo = lCampo == null ? null : (Xml.Serialization.XmlEnumAttribute)Attribute.GetCustomAttribute(lCampo, typeof(Xml.Serialization.XmlEnumAttribute));
            return lAtributo != null && lAtributo.Name != null ? lAtributo.Name : pValor.ToString();
        }
        #endregion
    }
}
