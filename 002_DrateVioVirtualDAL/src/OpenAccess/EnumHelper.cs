/*
 * Turns a text or any object into a member of an enum type, and turns a member back into its text.
 * EnumValueOf<T> converts its argument with Convert.ToString and hands it to the non-generic
 * overload. That overload tries each public static field in declaration order, then falls back to
 * the number. DescriptionOf does the reverse lookup.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>
    /// Reads an enum member from a text: its name (any case), its Description, its XmlEnum name or
    /// its number, when the enum defines it. Any other text throws ArgumentException.
    /// </summary>
    public static class EnumHelper
    {
        #region EnumValueOf
        public static T EnumValueOf<T>(this object pValor)
        {
            // The cast unboxes the member found, so T must be the enum type itself, since it is
            // also the type searched.
            return (T)EnumValueOf(Convert.ToString(pValor), typeof(T));
        }

        public static object EnumValueOf(this string pValor, Type pTipoEnum)
        {
            // Null is read as empty text, and surrounding spaces are ignored, so " Red " finds
            // Red.
            string lValor = (pValor ?? string.Empty).Trim();
            foreach (FieldInfo lCampo in pTipoEnum.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var lDescricao = (DescriptionAttribute)Attribute.GetCustomAttribute(lCampo, typeof(DescriptionAttribute));
                var lXmlEnum = (XmlEnumAttribute)Attribute.GetCustomAttribute(lCampo, typeof(XmlEnumAttribute));
                // Name and Description compare ignoring case, but the XmlEnum name must match
                // exactly; the first field matching any of the three wins.
                if (string.Equals(lCampo.Name, lValor, StringComparison.OrdinalIgnoreCase)
                    || (lDescricao != null && string.Equals(lDescricao.Description, lValor, StringComparison.OrdinalIgnoreCase))
                    || (lXmlEnum != null && lXmlEnum.Name == lValor))
                    return lCampo.GetValue(null);
            }
            long lNumero;
            // Digits are tried only after no field matched. For enum { A = 1, B = 2 }, "2" gives
            // B, while "3" throws because 3 is not a defined member.
            if (long.TryParse(lValor, out lNumero))
            {
                object lMembro = Enum.ToObject(pTipoEnum, lNumero);
                if (Enum.IsDefined(pTipoEnum, lMembro))
                    return lMembro;
            }
            throw new ArgumentException(string.Format("Valor \"{0}\" não encontrado em {1}.", pValor, pTipoEnum.Name));
        }
        #endregion

        #region DescriptionOf
        /// <summary>The Description of the member, or its name when it has none.</summary>
        public static string DescriptionOf(this Enum pValor)
        {
            // For a value that is no single member, such as a combination of flags, ToString names
            // no field, so the field is null and ToString's text is returned.
            FieldInfo lCampo = pValor.GetType().GetField(pValor.ToString());
            var lDescricao = lCampo == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(lCampo, typeof(DescriptionAttribute));
            return lDescricao != null ? lDescricao.Description : pValor.ToString();
        }
        #endregion
    }
}
