/*
 * Writes a value as a quoted PostgreSQL literal, followed by a ::type cast when a type is given;
 * ToSqlValue is Formata with timestamp.
 */
using System;
using System.Globalization;

namespace DrateVio.Virtual.Dictionary
{
    /// <summary>
    /// PostgreSQL literals: a value written in the text of a command as its type, e.g.
    /// 'O''Brien'::varchar, 42::int4, '2024-03-05 14:30:00'::timestamp, NULL::date.
    /// </summary>
    public static class TipoSql
    {
        public static string Formata(string pTipoSql, object pValor)
        {
            // The type is trimmed and lower-cased, so " INT4 " casts as ::int4, and a null or
            // blank type gives no cast.
            string lTipo = (pTipoSql ?? string.Empty).Trim().ToLowerInvariant();
            string lCast = lTipo.Length > 0 ? "::" + lTipo : string.Empty;
            if (pValor == null || pValor is DBNull)
                return "NULL" + lCast;

            string lTexto;
            // The date type keeps only the day; any other type keeps microseconds.
            if (pValor is DateTime)
                lTexto = ((DateTime)pValor).ToString(lTipo == "date" ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture);
            else if (pValor is bool)
                lTexto = (bool)pValor ? "true" : "false";
            else if (pValor is Enum)
                lTexto = Convert.ToInt64(pValor).ToString(CultureInfo.InvariantCulture);
            else
                lTexto = Convert.ToString(pValor, CultureInfo.InvariantCulture);

            // Numbers and booleans are quoted too; the cast makes PostgreSQL read '42' as int4.
            return "'" + lTexto.Replace("'", "''") + "'" + lCast;
        }

        public static string ToSqlValue(this DateTime pValor)
        {
            return Formata("timestamp", pValor);
        }
    }
}
