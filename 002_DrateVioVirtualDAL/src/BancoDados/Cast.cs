/*
 * Turns values read from the database into .NET types. ToType does the work, and the three typed
 * methods only cast its result, so ToInt32 of a missing scalar gives 0.
 */
using System;
using System.Globalization;

namespace DrateVio.Virtual.DAL.BancoDados
{
    /// <summary>
    /// A value read from the database (null or DBNull when absent) as a .NET type: absent gives
    /// null for a string or nullable and the default for any other value type.
    /// </summary>
    public static class Cast
    {
        public static string ToString(object pValor)
        {
            return (string)ToType(pValor, typeof(string));
        }

        public static int ToInt32(object pValor)
        {
            return (int)ToType(pValor, typeof(int));
        }

        public static long ToInt64(object pValor)
        {
            return (long)ToType(pValor, typeof(long));
        }

        public static object ToType(object pValor, Type pTipo)
        {
            // For int?, lTipo is int; for any other type it is the type itself.
            Type lTipo = Nullable.GetUnderlyingType(pTipo) ?? pTipo;
            // The test lTipo == pTipo tells a plain value type from a nullable one.
            if (pValor == null || pValor is DBNull)
                return pTipo.IsValueType && lTipo == pTipo ? Activator.CreateInstance(pTipo) : null;
            if (lTipo.IsInstanceOfType(pValor))
                return pValor;
            // A string is parsed by name, ignoring case; a number is first converted to the enum's
            // underlying type.
            if (lTipo.IsEnum)
                return pValor is string ? Enum.Parse(lTipo, (string)pValor, true) : Enum.ToObject(lTipo, Convert.ChangeType(pValor, Enum.GetUnderlyingType(lTipo), CultureInfo.InvariantCulture));
            // A DateTime becomes text without its fractional seconds.
            if (lTipo == typeof(string))
                return pValor is DateTime ? ((DateTime)pValor).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : Convert.ToString(pValor, CultureInfo.InvariantCulture);
            // Only a trimmed "1" or "true" in any case gives true; every other string gives false.
            if (lTipo == typeof(bool) && pValor is string)
                return ((string)pValor).Trim() == "1" || string.Equals(((string)pValor).Trim(), "true", StringComparison.OrdinalIgnoreCase);
            if (lTipo == typeof(Guid))
                return new Guid(pValor.ToString());
            // Anything else goes through Convert.ChangeType, e.g. decimal 3.7 to int gives 4.
            return Convert.ChangeType(pValor, lTipo, CultureInfo.InvariantCulture);
        }
    }
}
