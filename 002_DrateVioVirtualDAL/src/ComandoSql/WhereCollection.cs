using System.Collections.Generic;

namespace DrateVio.Virtual.DAL.ComandoSql
{
    /// <summary>
    /// The clauses of a WHERE, in order; ToString gives them joined by spaces.
    /// </summary>
    public class WhereCollection : List<string>
    {
        public void Add(string pCampo, string pTipoSql, OperadorRelacional pOperador, object pValor, OperadorLogico? pOperadorLogico = null)
        {
            base.Add(Where.Format(pCampo, pTipoSql, pOperador, pValor, pOperadorLogico));
        }

        /// <summary>A clause written as is.</summary>
        public void AddLiteral(string pClausula, OperadorLogico? pOperadorLogico = null)
        {
            base.Add(pOperadorLogico.HasValue ? pOperadorLogico.Value + " " + pClausula : pClausula);
        }

        public override string ToString()
        {
            return string.Join(" ", this);
        }
    }
}
