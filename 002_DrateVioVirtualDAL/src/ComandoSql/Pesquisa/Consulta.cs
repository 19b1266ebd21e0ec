using System.Linq;

namespace DrateVio.Virtual.DAL.ComandoSql.Pesquisa
{
    /// <summary>
    /// The SELECT of a table: the named columns (all when none) and an optional WHERE.
    /// </summary>
    internal static class Consulta
    {
        internal static string Select(string pTabela, string pWhere, string[] pCampos)
        {
            string lCampos = pCampos != null && pCampos.Length > 0 ? string.Join(", ", pCampos.Select(c => c.Trim())) : "*";
            string lSql = string.Format("SELECT {0} FROM {1}", lCampos, pTabela);
            if (!string.IsNullOrWhiteSpace(pWhere))
                lSql += " WHERE " + pWhere.Trim();
            return lSql;
        }
    }
}
