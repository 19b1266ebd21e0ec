/*
 * Installs the service by reading database host, port, name, user and password from the install
 * parameters, checking them and writing them into the service's configuration files. Install fills
 * Context from the process command line when none is supplied. It then builds a PostgreSQL
 * connection string and writes a plain copy to QuickParametroConfig/EDIWS.exe.config. An encrypted
 * "default" entry and a fixed set of empty named entries go into the Web.config one directory
 * above the assembly, and that root directory is then passed to SecurityHelper with full control.
 * Errors raised before uninstall are written to the Windows event log and rethrown as
 * InstallException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Text.RegularExpressions;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util;

namespace DrateVio.EDIWS
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        #region Campos de Classe

        /// <summary>
        /// Provider invariant name used for the connection-string builder, the connection test and
        /// every Web.config entry except "inforexchange".
        /// </summary>
        private readonly string providerName = "Devart.Data.PostgreSql";
        /// <summary>
        /// Used as the event log name in OnBeforeUninstall, with "OnBeforeUninstall" as the source.
        /// </summary>
        private readonly string productName = "EDIWS";

        #endregion

        #region Construtores

        public ProjectInstaller()
        {
            InitializeComponent();
        }

        #endregion

        protected override void OnBeforeUninstall(IDictionary savedState)
        {
            // linhaAtual holds the last step reached so the logged error shows how far the method
            // got; a failure inside base.OnBeforeUninstall is logged with Linha: 9.
            var linhaAtual = "0";

            try
            {
                linhaAtual = "1";
                linhaAtual = "9";

                base.OnBeforeUninstall(savedState);

                linhaAtual = "10";
            }
            catch(Exception e)
            {
                // Each part falls back to an empty string when it is null, so the formatted log
                // text never contains a null.
                string message = e.Message == null ? "" : e.Message.ToString();
                string innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                string stackTrace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                // GravarEvento catches its own failures and returns false, so a logging problem
                // never replaces the original error.
                GravarEvento(this.productName, "OnBeforeUninstall", string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}; Linha: {3}", message, innerException, stackTrace, linhaAtual), EventLogEntryType.Error);

                // Only the message travels in the InstallException; the inner exception and stack
                // trace are kept only in the event log entry.
                throw new InstallException(e.Message);
            }
        }

        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall(savedState);
        }

        /// <summary>
        /// installer
        /// </summary>
        /// <param name="stateSaver"></param>
        public override void Install(IDictionary stateSaver)
        {
            // Mono's installutil hands on no InstallContext: the /DbHost=... parameters are read from its command line.
            if (Context == null)
            {
                Context = new InstallContext();
                foreach (string argumento in Environment.GetCommandLineArgs())
                {
                    // For example, "/DbHost=db01" gives key "DbHost" and value "db01", and
                    // "-DbPort=5432" also matches. Arguments without "=" are ignored, and a
                    // repeated key keeps its last value.
                    Match parametro = Regex.Match(argumento, "^[/-]([^=]+)=(.*)$");
                    if (parametro.Success)
                        Context.Parameters[parametro.Groups[1].Value] = parametro.Groups[2].Value;
                }
                // Set by hand because the Web.config and QuickParametroConfig locations below are
                // derived from it.
                Context.Parameters["assemblypath"] = GetType().Assembly.Location;
            }

            base.Install(stateSaver);

            bool validarConexao = false;

            string servidorConexaoBanco = Context.Parameters["DbHost"];
            string portaConexaoBanco = Context.Parameters["DbPort"];
            string nomeBanco = Context.Parameters["DbName"];

            // Strips every non-digit, so "5 432" becomes "5432", while a missing or all-letter
            // port becomes empty and is rejected by the next check.
            portaConexaoBanco = Regex.Replace(portaConexaoBanco ?? "", "[^0-9]", "");

            if (string.IsNullOrEmpty(servidorConexaoBanco))
            {
                throw new InstallException("Servidor de banco de dados não informado.");
            }

            if (string.IsNullOrEmpty(portaConexaoBanco))
            {
                throw new InstallException("Porta para conexão com o banco de dados não informada.");
            }

            if (!Regex.IsMatch(portaConexaoBanco, "^[0-9]+$"))
            {
                throw new InstallException("Porta para conexão com o banco de dados informada é inválida. " + portaConexaoBanco);
            }

            if (string.IsNullOrEmpty(nomeBanco))
            {
                throw new InstallException("Nome do banco do dados não informado.");
            }

            ConnectionString conexao = new ConnectionString(this.providerName);

            conexao.Servidor = servidorConexaoBanco;
            // Convert.ToInt32 throws OverflowException for digit strings beyond the int range,
            // such as "99999999999", and it is not caught here.
            conexao.Porta = Convert.ToInt32(portaConexaoBanco);
            // The user defaults to "postgres" and the password to an empty string when they are
            // not given.
            conexao.Usuario = Context.Parameters["DbUser"] ?? "postgres";
            conexao.Senha = Context.Parameters["DbPassword"] ?? "";
            conexao.ParametrosAdicionais = "Pooling=false;unicode=true";

            // The root is the parent of the assembly's folder: an assembly in X\bin gives the root
            // X, where Web.config is expected.
            string diretorioRaiz = Path.Combine(Path.GetDirectoryName(Context.Parameters["assemblypath"]), "..");
            string caminhoWebConfig = Path.Combine(new DirectoryInfo(diretorioRaiz).FullName, "Web.config");

            // Writes the unencrypted credentials first; failures inside are swallowed, so
            // Web.config is still written afterwards.
            this.GravarParametroQuickParametroConfig(diretorioRaiz, servidorConexaoBanco, portaConexaoBanco, nomeBanco, conexao.Usuario, conexao.Senha);

            //Grava parametros em Web.Config
            System.Configuration.Configuration config = ConfigurationHelper.OpenWebConfigFile(caminhoWebConfig);

            // Existing entries are dropped so the file ends with only the entries added below.
            config.ConnectionStrings.ConnectionStrings.Clear();

            // The database name is set only here; the QuickParametroConfig call above received it
            // directly as an argument.
            conexao.NomeBanco = nomeBanco;

            string connectionString = conexao.ToString();

            if(validarConexao)
            {
                TentaConectar(connectionString);
            }

            DrateVio.Virtual.OpenAccess.Krypto k = new DrateVio.Virtual.Util.Krypto();

            // Only the "default" entry carries the real, encrypted connection string; the other
            // names are registered with empty strings.
            connectionString = k.ConnectionStringEncrypt(connectionString);

            config.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("default", connectionString, this.providerName));
            config.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("pef", string.Empty, this.providerName));
            config.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("solrira", string.Empty, this.providerName));
            config.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("belreren", string.Empty, this.providerName));
            config.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("nfse", string.Empty, this.providerName));
            config.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("nfseg2ka", string.Empty, this.providerName));
            config.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("valepedagio", string.Empty, this.providerName));
            config.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("drateviovirtual2", string.Empty, this.providerName));
            config.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("pointsystem", string.Empty, this.providerName));
            config.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("averbacao", string.Empty, this.providerName));
            // "inforexchange" is the one entry registered with the SQL Server provider instead of
            // providerName.
            config.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings("inforexchange", string.Empty, "System.Data.SqlClient"));

            config.Save();

            // The security changes run on the root directory only after Web.config has been saved.
            SecurityHelper.RemoveAll(diretorioRaiz);
            SecurityHelper.SetDirectorySecurityForEveryone(diretorioRaiz, FileSystemRights.FullControl);
        }

        private void TentaConectar(string pConnectionString)
        {
            try
            {
                // Any exception from the attempt is replaced with a fixed message, so the original
                // details are lost.
                Generico.TentaConectar(new PelvivioConnection(this.providerName, pConnectionString));
            }
            catch(Exception)
            {
                throw new InstallException("Não foi possível conectar no banco de dados utilizando os dados informados.");
            }
        }

        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
        }

        private void DefineSegurandoDiretorio(string pCaminhoDiretorio)
        {
        }

        /// <summary>
        /// Tenta registrar uma mensagem de erro no Log do Windows
        /// </summary>
        /// <param name="plog">Nome do Log do Windows Ex:. Application</param>
        /// <param name="pFonte">Nome da Fonte a ser Registrada</param>
        /// <param name="pDescricaoMensagem">Descrição do erro a ser gravado</param>
        /// <param name="pLogType">Tipo do log<see cref="EventLogEntryType">Consulte</see> </param>
        /// <returns>Caso gravado retorna TRUE</returns>
        private bool GravarEvento(string plog, string pFonte, string pDescricaoMensagem, EventLogEntryType pLogType = EventLogEntryType.Error)
        {
            try
            {
                // CreateEventSource registers pFonte under the log plog the first time. Any
                // failure, such as missing rights, makes the method return false instead of
                // throwing.
                if(!EventLog.SourceExists(pFonte))
                {
                    EventLog.CreateEventSource(pFonte, plog);
                }
                EventLog.WriteEntry(pFonte, pDescricaoMensagem, EventLogEntryType.Error);
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }

        private void GravarParametroQuickParametroConfig(string pDiretorio, string pServidor, string pPorta, string pBancoDados, string pUsuario, string pSenha)
        {
            try
            {
                // Built from the raw values with the "Npgsql" provider; for example, host db and
                // port 5432 give "Server=db;port=5432;Database=...;User Id=...;Password=...;".
                ConnectionStringSettings conSQL = new ConnectionStringSettings("connDB", "Server=" + pServidor + ";port=" + pPorta + ";Database=" + pBancoDados + ";User Id=" + pUsuario + ";Password=" + pSenha + ";", "Npgsql");
                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                // Relative to the root directory, so the file is expected at
                // root\QuickParametroConfig\EDIWS.exe.config.
                fileMap.ExeConfigFilename = Path.Combine(pDiretorio, "QuickParametroConfig", "EDIWS.exe.config");
                Configuration con1 = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                con1.ConnectionStrings.ConnectionStrings.Remove("ConnDB");
                con1.ConnectionStrings.ConnectionStrings.Add(conSQL);
                con1.Save();

                // This setting goes into the running executable's own configuration through
                // AddUpdateAppSettings, not into the mapped file saved above.
                this.AddUpdateAppSettings("salvarEnvelopeSOAP", "false");
            }
            catch
            {
            }
        }

        private void AddUpdateAppSettings(string key, string value)
        {
            try
            {
                // Opens the configuration of the executable currently running, not a file given by
                // path.
                Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var settings = configFile.AppSettings.Settings;
                // Adds the key when it is missing and otherwise overwrites its value, so repeated
                // installs leave a single entry.
                if(settings[key] == null)
                {
                    settings.Add(key, value);
                }
                else
                {
                    settings[key].Value = value;
                }
                // Saves only modified sections, and RefreshSection makes later reads in this
                // process see the new value.
                configFile.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection(configFile.AppSettings.SectionInformation.Name);
            }
            catch(ConfigurationErrorsException e)
            {
                // Rethrown with the full ToString text as the message, so the inner details stay
                // visible to the caller.
                throw new ConfigurationErrorsException(e.ToString());
            }
        }
    }
}
