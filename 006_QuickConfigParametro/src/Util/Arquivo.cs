/*
 * Static file helpers: append a line of text to a file, find a config file in the working
 * directory and open its connectionStrings section, create a folder, and delete a file. The search
 * runs in Environment.CurrentDirectory, so results depend on where the program is started from.
 */
using System;
using System.Configuration;
using System.IO;
using System.Text;

namespace QuickConfigParametro.Util
{
    public class Arquivo
    {
        /// <summary>
        /// Creates the folder if needed and opens the file in append mode (true), so each call adds
        /// one UTF-8 line. It returns true whenever no exception is thrown.
        /// </summary>
        public static bool GravarArquivo(string pCaminho, string pNomeArquivo, string pConteudo)
        {
            if (!Directory.Exists(pCaminho))
                Directory.CreateDirectory(pCaminho);

            using (StreamWriter sw = new StreamWriter(Path.Combine(pCaminho, pNomeArquivo), true, Encoding.UTF8))
            {
                sw.WriteLine(pConteudo);

                sw.Close();
            }

            return true;
        }

        public static ConnectionStringsSection getConnectionString(string ArquivoIgnorar)
        {
            string _fileName = "";

            //Buscando o arquivo de configuração correto, deverá ignorar o arquivo recebido. Aconselhado passar o próprio 
            //arquivo onde está sendo chamado a configuração.
            DirectoryInfo dir;
            dir = new DirectoryInfo(Environment.CurrentDirectory);
            // Takes the first *.config file whose name differs from ArquivoIgnorar, ignoring case.
            // For example, with QuickConfigParametro.exe.config and Servico.config present,
            // passing the first name returns Servico.config. With more than two files, the one
            // found first is used.
            foreach (FileInfo file in dir.GetFiles("*.config"))
            {
                if (file.Name.ToUpper() != ArquivoIgnorar.ToUpper())
                {
                    _fileName = file.Name;
                    break;
                }

            }
            // Throws when the directory holds no other config file.
            if (string.IsNullOrEmpty(_fileName))
                throw new Exception("Arquivo de configuração não encontrado.");

            ExeConfigurationFileMap _configFile = new ExeConfigurationFileMap();
            _configFile.ExeConfigFilename = Path.Combine(Environment.CurrentDirectory, _fileName);

            if (!File.Exists(_configFile.ExeConfigFilename))
                throw new Exception("Arquivo de configuração não encontrado.");

            // ConfigurationUserLevel.None opens just the mapped file, with no per-user settings.
            System.Configuration.Configuration _config = ConfigurationManager.OpenMappedExeConfiguration(
                                                                           _configFile,
                                                                           ConfigurationUserLevel.None);


            return (ConnectionStringsSection)_config.GetSection("connectionStrings");
        }

        public static void CreateFolder(string pFolderPath)
        {
            if (!Directory.Exists(pFolderPath))
                Directory.CreateDirectory(pFolderPath);
        }

        /// <summary>
        /// An empty path or a file that does not exist makes this do nothing.
        /// </summary>
        public static void ExcluirArquivo(string pArquivoPath)
        {
            if (!string.IsNullOrEmpty(pArquivoPath))
                if (!string.IsNullOrEmpty(pArquivoPath))
                    if (File.Exists(pArquivoPath))
                        File.Delete(pArquivoPath);
        }

        public static void DescompactarZip(string pZipPath, string pExtractPath)
        {
        }

    }
}
