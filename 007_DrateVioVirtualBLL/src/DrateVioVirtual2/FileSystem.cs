using System;
using System.IO;
using System.Xml;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>
    /// Keeps the XML sent to and received from the authorities on disk, under
    /// DrateVioVirtual2/Xml/&lt;grupo&gt;/&lt;empresa&gt;/&lt;service&gt;/&lt;year-month&gt;/ of the application folder.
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
            DirectoryInfo lPasta = Directory.CreateDirectory(Path.Combine(Ambiente.AppDirectory.FullName, "DrateVioVirtual2", "Xml",
                this.grupo.ToString(), this.empresa.ToString(), pServico.ToString(), DateTime.Now.ToString("yyyy-MM")));
            pXml.Save(Path.Combine(lPasta.FullName, pNomeArquivo));
        }

        public void Dispose()
        {
        }
    }
}
