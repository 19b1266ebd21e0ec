using System;
using System.Data.Common;
using DrateVio.Virtual.OpenAccess;
using Npgsql;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The log of the queries sent to the tax authorities (table logsistema): which method asked,
    /// with what, and from where, so an improper use (status 678) can be traced back.
    /// </summary>
    public class LogSistema
    {
        #region Métodos Públicos
        /// <summary>
        /// Where a query comes from: the machine, the user of the process and the database of the
        /// connection, after the description of the query.
        /// </summary>
        public string ConsultaLogSistema(PelvivioConnection pConexao, string pDescricao)
        {
            var lConexao = new DbConnectionStringBuilder { ConnectionString = pConexao.ConnectionString };
            object lServidor, lBanco;
            lConexao.TryGetValue("Server", out lServidor);
            lConexao.TryGetValue("Database", out lBanco);

            return string.Format("{0} - Máquina: {1} Usuário: {2} Servidor: {3} Banco: {4}",
                pDescricao, Environment.MachineName, Environment.UserName, lServidor, lBanco);
        }

        /// <summary>
        /// Stores one query of type pTipoConsulta (Types.Enums.TipoConsulta) made by pMetodo; an
        /// error goes to the connection's log as well.
        /// </summary>
        public static void GeraLogConsultas(PelvivioConnection pConexao, int pTipoConsulta, string pMetodo, string pParametros, string pMensagem, bool pErro = false)
        {
            pConexao.Executar("insert into logsistema (tipoconsulta, metodo, parametros, mensagem, erro) values (@tipoconsulta, @metodo, @parametros, @mensagem, @erro)",
                new[]
                {
                    new NpgsqlParameter("tipoconsulta", pTipoConsulta),
                    new NpgsqlParameter("metodo", (object)pMetodo ?? DBNull.Value),
                    new NpgsqlParameter("parametros", (object)pParametros ?? DBNull.Value),
                    new NpgsqlParameter("mensagem", (object)pMensagem ?? DBNull.Value),
                    new NpgsqlParameter("erro", pErro)
                },
                c => c.ExecuteNonQuery());

            if (pErro)
                pConexao.WriteLineLog(string.Format("{0}: {1} {2}", pMetodo, pMensagem, pParametros), TipoMensagemLog.Erro);
        }
        #endregion
    }
}
