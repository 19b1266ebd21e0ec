using System;
using System.IO;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>
    /// Log of a connection: one text file a day (yyyy-MM-dd.log) in a folder under
    /// Ambiente.AppDirectory. LogAtual is the log of the last connection set up on this thread
    /// (or, on a thread that set up none, the last one set up anywhere).
    /// </summary>
    public class LogProvider
    {
        #region Campos
        private static readonly object bloqueio = new object();

        [ThreadStatic]
        private static LogProvider logThread;

        private static volatile LogProvider logUltimo;
        #endregion

        #region Construtores
        public LogProvider(string pDiretorio)
        {
            this.Diretorio = pDiretorio;
        }
        #endregion

        #region Propriedades
        public static LogProvider LogAtual
        {
            get { return logThread ?? logUltimo; }
            internal set
            {
                logThread = value;
                logUltimo = value;
            }
        }

        /// <summary>Folder relative to Ambiente.AppDirectory, with '\' or '/' between names.</summary>
        private string Diretorio { get; set; }

        private string Arquivo
        {
            get
            {
                string lDiretorio = (this.Diretorio ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
                return Path.Combine(Ambiente.AppDirectory.FullName, lDiretorio, DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            }
        }
        #endregion

        #region Metodos
        public void AddMensagem(string pMensagem, TipoMensagemLog pTipo = TipoMensagemLog.Informacao)
        {
            string lLinha = string.Format("{0:HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, pTipo, pMensagem, Environment.NewLine);
            string lArquivo = this.Arquivo;
            lock (bloqueio)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(lArquivo));
                File.AppendAllText(lArquivo, lLinha);
            }
        }
        #endregion
    }
}
