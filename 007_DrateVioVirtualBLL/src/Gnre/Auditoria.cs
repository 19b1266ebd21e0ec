using DrateVio.Virtual.OpenAccess;
using Npgsql;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// Who stored a row of the GNRE tables and for which branch (table auditoria): the user and
    /// grupo/empresa/filial/unidade that the Insert methods receive.
    /// </summary>
    internal static class Auditoria
    {
        #region Métodos
        public static void Registra(PelvivioConnection pConexao, string pTabela, long pId, string pUsuario, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            pConexao.Executar("insert into auditoria (tabela, id, usuario, grupo, empresa, filial, unidade, dtinc) values (@tabela, @id, @usuario, @grupo, @empresa, @filial, @unidade, now())",
                new[]
                {
                    new NpgsqlParameter("tabela", pTabela), new NpgsqlParameter("id", pId), new NpgsqlParameter("usuario", (object)pUsuario ?? System.DBNull.Value),
                    new NpgsqlParameter("grupo", pGrupo), new NpgsqlParameter("empresa", pEmpresa), new NpgsqlParameter("filial", pFilial), new NpgsqlParameter("unidade", pUnidade)
                },
                c => c.ExecuteNonQuery());
        }
        #endregion
    }
}
