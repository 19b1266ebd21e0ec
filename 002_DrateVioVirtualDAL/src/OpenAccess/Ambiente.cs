using System;
using System.IO;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>
    /// Folders of the running program. BinDirectory holds the assemblies (bin/ under a web root);
    /// AppDirectory is the root that the services' relative folders (Log, Schema, Xml) hang from,
    /// set by the web program's Global at each request.
    /// </summary>
    public static class Ambiente
    {
        #region Propriedades
        private static DirectoryInfo _AppDirectory;

        public static DirectoryInfo BinDirectory
        {
            get { return new DirectoryInfo(AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory); }
        }

        public static DirectoryInfo AppDirectory
        {
            get { return _AppDirectory ?? new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); }
            set { _AppDirectory = value; }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// True when the program runs at DrateVio itself (setting RunInDrateVio "true"), where
        /// documents may only be issued in homologation.
        /// </summary>
        public static bool RunInDrateVio()
        {
            return string.Equals(System.Configuration.ConfigurationManager.AppSettings["RunInDrateVio"], "true", StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }
}
