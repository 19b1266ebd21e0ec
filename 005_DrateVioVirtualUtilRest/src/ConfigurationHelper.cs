using System.Configuration;

namespace DrateVio.Virtual.Util
{
    public static class ConfigurationHelper
    {
        #region OpenWebConfigFile
        /// <summary>
        /// Abre o Web.config do caminho dado para leitura e gravação (Save grava no mesmo arquivo),
        /// sem precisar de um site hospedado.
        /// </summary>
        public static Configuration OpenWebConfigFile(string pCaminhoWebConfig)
        {
            var lMapa = new ExeConfigurationFileMap { ExeConfigFilename = pCaminhoWebConfig };
            return ConfigurationManager.OpenMappedExeConfiguration(lMapa, ConfigurationUserLevel.None);
        }
        #endregion
    }
}
