using System;
using System.IO;
using System.Xml;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>
    /// Keeps the XML sent to and received from the authorities on disk, under
    /// DrateVioVirtual2/&lt;grupo&gt;/&lt;empresa&gt;/&lt;service&gt;/&lt;year-month&gt;/ of the services' XML folder
    /// (setting "DrateVio.DiretorioXml", else the system's temporary folder, as Util.FileSystemHelper).
    /// It holds nothing open, so Save still works after Dispose.
    /// </summary>
    public class FileSystem : IDisposable
    {
        private readonly int grupo;
        private readonly int empresa;

        public FileSystem(int pGrupo, int pEmpresa)
        {
            this.grupo = pGrupo;
            this.empresa = pEmpresa;
        }

        /// <summary>Writes pXml as pNomeArquivo in the folder of the service pServico; a null XML writes nothing.</summary>
        public void Save(Types.Enums.ServicoDocumentoEletronico pServico, string pNomeArquivo, XmlDocument pXml)
        {
            if (pXml == null)
                return;
            string lBase = System.Configuration.ConfigurationManager.AppSettings["DrateVio.DiretorioXml"];
            if (string.IsNullOrEmpty(lBase))
                lBase = Path.Combine(Path.GetTempPath(), "DrateVio", "Xml");
            DirectoryInfo lPasta = Directory.CreateDirectory(Path.Combine(lBase, "DrateVioVirtual2", this.grupo.ToString(), this.empresa.ToString(),
                pServico.ToString(), DateTime.Now.ToString("yyyy-MM")));
            pXml.Save(Path.Combine(lPasta.FullName, pNomeArquivo));
        }

        public void Dispose()
        {
        }
    }
}
