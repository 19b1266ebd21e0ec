using System;

namespace DrateVio.Virtual.DAL.ComandoSql
{
    /// <summary>
    /// One clause of a WHERE: "[ AND ]campo = literal" (the AND spaced on both sides, so that clauses
    /// can be joined as they are), the literal written by Helper.Format.
    /// </summary>
    public static class Where
    {
        public static string Format(string pCampo, string pTipoSql, OperadorRelacional pOperador, object pValor, OperadorLogico? pOperadorLogico = null)
        {
            string lLogico = pOperadorLogico.HasValue ? " " + pOperadorLogico.Value.ToString() + " " : string.Empty;
            string lComparacao;
            switch (pOperador)
            {
                case OperadorRelacional.Igual:
                    lComparacao = pValor == null || pValor is DBNull ? "IS NULL" : "= " + Helper.Format(pTipoSql, pValor);
                    break;
                default:
                    throw new NotSupportedException(pOperador.ToString());
            }
            return string.Format("{0}{1} {2}", lLogico, pCampo, lComparacao);
        }
    }
}
