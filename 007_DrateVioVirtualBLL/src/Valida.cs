using System;
using DrateVio.Virtual.OpenAccess;
using Npgsql;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The access check of the web methods: each company (grupo/empresa) is given a key of its own
    /// (table chaveacessows), which a client sends with every call.
    /// </summary>
    public static class Valida
    {
        #region Métodos Públicos
        /// <summary>
        /// True when pChaveAcesso is the key stored for pGrupo/pEmpresa. A company without a key or
        /// a wrong key is refused with an UnauthorizedAccessException, so a caller that ignores the
        /// return stops there too.
        /// </summary>
        public static bool VerificaChaveAcesso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pChaveAcesso)
        {
            object lChave = pConexao.Executar("select chave from chaveacessows where grupo = @grupo and empresa = @empresa",
                new[] { new NpgsqlParameter("grupo", pGrupo), new NpgsqlParameter("empresa", pEmpresa) },
                c => c.ExecuteScalar());

            if (lChave == null || lChave is DBNull || string.IsNullOrEmpty(pChaveAcesso) || !string.Equals((string)lChave, pChaveAcesso, StringComparison.Ordinal))
                throw new UnauthorizedAccessException(string.Format("Chave de acesso inválida para o grupo {0}, empresa {1}.", pGrupo, pEmpresa));

            return true;
        }
        #endregion
    }
}
