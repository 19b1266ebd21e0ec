using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using DrateVio.Virtual.OpenAccess.Exceptions;
using Npgsql;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>
    /// A database named by a connection string (Npgsql; keys that Npgsql does not know, such as
    /// Devart's "unicode", are left out), its transaction and its log. Outside a transaction each
    /// command opens and closes its own pooled connection; BeginTransaction holds one until
    /// CommitTransaction or RollbackTransaction.
    /// </summary>
    public abstract class PelvivioConnectionBase : IDisposable
    {
        #region Campos
        private NpgsqlConnection conexaoTransacao;
        private NpgsqlTransaction transacao;
        private int transacoesAninhadas;
        private LogProvider log;
        #endregion

        #region Construtores
        protected PelvivioConnectionBase()
        {
            this.ProviderName = "Npgsql";
        }

        protected PelvivioConnectionBase(string pProviderName, string pConnectionString)
        {
            this.ProviderName = pProviderName;
            this.ConnectionString = pConnectionString;
        }
        #endregion

        #region Propriedades
        public string ProviderName { get; set; }

        public string ConnectionString { get; set; }

        public bool InTransaction
        {
            get { return this.transacao != null; }
        }
        #endregion

        #region Config
        /// <summary>
        /// The connection named pNome in the config's connectionStrings (read back through Krypto
        /// when it was written encrypted), with its log in the folder pDiretorioLog; null when the
        /// name is missing or empty.
        /// </summary>
        public static PelvivioConnection LoadFromConfig(string pNome, string pDiretorioLog)
        {
            ConnectionStringSettings lConfig = ConfigurationManager.ConnectionStrings[pNome];
            if (lConfig == null || string.IsNullOrWhiteSpace(lConfig.ConnectionString))
                return null;

            string lConnectionString = lConfig.ConnectionString;
            if (System.Text.RegularExpressions.Regex.IsMatch(lConnectionString, "^[A-Za-z0-9+/]+={0,2}$"))
                lConnectionString = new Krypto().ConnectionStringDecrypt(lConnectionString);

            var lConexao = new PelvivioConnection(lConfig.ProviderName, lConnectionString);
            lConexao.SetupLog(pDiretorioLog);
            return lConexao;
        }

        /// <summary>As LoadFromConfig, falling back to the "default" connection.</summary>
        public static PelvivioConnection LoadFromConfigOrDefault(string pNome, string pDiretorioLog)
        {
            return LoadFromConfig(pNome, pDiretorioLog) ?? LoadFromConfig("default", pDiretorioLog);
        }
        #endregion

        #region Log
        /// <summary>Writes this connection's log to pDiretorio, and makes it LogProvider.LogAtual.</summary>
        public void SetupLog(string pDiretorio)
        {
            this.log = new LogProvider(pDiretorio);
            LogProvider.LogAtual = this.log;
        }

        public void WriteLineLog(string pMensagem, TipoMensagemLog pTipo = TipoMensagemLog.Informacao)
        {
            if (this.log == null)
                this.SetupLog("Log");
            this.log.AddMensagem(pMensagem, pTipo);
        }

        /// <summary>Writes pMensagem under the heading pTitulo.</summary>
        public void WriteLineLog(string pTitulo, string pMensagem, TipoMensagemLog pTipo)
        {
            this.WriteLineLog(pTitulo + ": " + pMensagem, pTipo);
        }

        public void WriteLineLog(Exception pExcecao)
        {
            this.WriteLineLog(pExcecao.ToString(), TipoMensagemLog.Erro);
        }
        #endregion

        #region Transacao
        /// <summary>Begins a transaction; within an open one it joins it, and only the outermost commit or rollback ends it.</summary>
        public void BeginTransaction()
        {
            if (this.transacao != null)
            {
                this.transacoesAninhadas++;
                return;
            }
            this.conexaoTransacao = this.Open();
            this.transacao = this.conexaoTransacao.BeginTransaction();
        }

        public void CommitTransaction()
        {
            if (this.transacao == null)
                throw new InvalidOperationException("A conexão não está em transação.");
            if (this.transacoesAninhadas > 0)
            {
                this.transacoesAninhadas--;
                return;
            }
            try
            {
                this.transacao.Commit();
            }
            finally
            {
                this.FechaTransacao();
            }
        }

        /// <summary>Undoes the open transaction; without one it does nothing.</summary>
        public void RollbackTransaction()
        {
            if (this.transacao == null)
                return;
            if (this.transacoesAninhadas > 0)
            {
                this.transacoesAninhadas--;
                return;
            }
            try
            {
                this.transacao.Rollback();
            }
            finally
            {
                this.FechaTransacao();
            }
        }

        private void FechaTransacao()
        {
            this.transacao.Dispose();
            this.conexaoTransacao.Dispose();
            this.transacao = null;
            this.conexaoTransacao = null;
        }
        #endregion

        #region Comandos
        /// <summary>
        /// A new open connection to the database; a failure to reach it throws
        /// PelvivioConnectionException.
        /// </summary>
        internal NpgsqlConnection Open()
        {
            var lConexao = new NpgsqlConnection(ConnectionStringNpgsql(this.ConnectionString));
            try
            {
                lConexao.Open();
                return lConexao;
            }
            catch (Exception lErro)
            {
                lConexao.Dispose();
                throw new PelvivioConnectionException("Não foi possível conectar ao banco de dados. " + lErro.Message, this.ConnectionString, lErro);
            }
        }

        /// <summary>
        /// Runs pAcao on a command of pSql with pParametros, in the open transaction if there is one.
        /// </summary>
        internal T Executar<T>(string pSql, IEnumerable<NpgsqlParameter> pParametros, Func<NpgsqlCommand, T> pAcao)
        {
            NpgsqlConnection lConexao = this.transacao != null ? this.conexaoTransacao : this.Open();
            try
            {
                using (var lComando = new NpgsqlCommand(pSql, lConexao, this.transacao))
                {
                    if (pParametros != null)
                        foreach (NpgsqlParameter lParametro in pParametros)
                            lComando.Parameters.Add(lParametro);
                    return pAcao(lComando);
                }
            }
            finally
            {
                if (this.transacao == null)
                    lConexao.Dispose();
            }
        }

        /// <summary>
        /// A reader of pSql. Outside a transaction it holds its own connection, closed with it.
        /// </summary>
        internal NpgsqlDataReader AbrirLeitor(string pSql)
        {
            if (this.transacao != null)
                using (var lComando = new NpgsqlCommand(pSql, this.conexaoTransacao, this.transacao))
                    return lComando.ExecuteReader();

            NpgsqlConnection lConexao = this.Open();
            try
            {
                using (var lComando = new NpgsqlCommand(pSql, lConexao))
                    return lComando.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                lConexao.Dispose();
                throw;
            }
        }

        private static string ConnectionStringNpgsql(string pConnectionString)
        {
            var lOrigem = new DbConnectionStringBuilder { ConnectionString = pConnectionString };
            var lDestino = new NpgsqlConnectionStringBuilder();
            foreach (string lChave in lOrigem.Keys)
            {
                try
                {
                    lDestino[lChave] = lOrigem[lChave];
                }
                catch (ArgumentException)
                {
                    // a key of another provider (Devart's "unicode") that Npgsql does not take
                }
            }
            return lDestino.ConnectionString;
        }
        #endregion

        #region Dispose
        public void Dispose()
        {
            this.RollbackTransaction();
        }
        #endregion
    }
}
