using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Util.Helpers
{
    /// <summary>
    /// Utilitários de XML: serializar/desserializar, gravar em disco e tirar os namespaces padrão.
    /// </summary>
    public static class Xml
    {
        #region Serializer
        public static XmlDocument Serializer(object pObjeto)
        {
            return Serializacao.Serialize(pObjeto);
        }
        #endregion

        #region Deserialize
        public static T Deserialize<T>(string pXml)
        {
            return Serializacao.DeSerialize<T>(pXml);
        }
        #endregion

        #region SaveAtFileSystem
        /// <summary>
        /// Grava o texto XML no caminho dado, criando a pasta. Um arquivo que já existe só é
        /// sobrescrito quando pSobrescrever é verdadeiro; senão a gravação falha.
        /// </summary>
        public static void SaveAtFileSystem(string pXml, string pCaminhoArquivo, bool pSobrescrever = false)
        {
            string lDiretorio = Path.GetDirectoryName(pCaminhoArquivo);
            if (!string.IsNullOrEmpty(lDiretorio))
                Directory.CreateDirectory(lDiretorio);

            using (var lStream = new FileStream(pCaminhoArquivo, pSobrescrever ? FileMode.Create : FileMode.CreateNew))
            using (var lWriter = new StreamWriter(lStream, new UTF8Encoding(false)))
                lWriter.Write(pXml);
        }
        #endregion

        #region SaveXml
        /// <summary>
        /// Grava o envio e o retorno de uma chamada pelo FileSystemHelper, no estilo padrão.
        /// </summary>
        public static void SaveXml(string pServiceName, string pComplementoNome, string pPartnerServiceName, string pPartnerName, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            using (var lFileSystemHelper = new FileSystemHelper())
            {
                lFileSystemHelper.ServiceName = pServiceName;
                lFileSystemHelper.PartnerName = pPartnerName;
                lFileSystemHelper.PartnerServiceName = pPartnerServiceName;
                lFileSystemHelper.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            }
        }
        #endregion

        #region RemoveDefaultNamespaces
        /// <summary>
        /// Retira as declarações de namespace padrão (xmlns="..."); os prefixados ficam.
        /// </summary>
        public static string RemoveDefaultNamespaces(string pXml)
        {
            if (string.IsNullOrEmpty(pXml))
                return pXml;
            return Regex.Replace(pXml, @"\s+xmlns\s*=\s*(""[^""]*""|'[^']*')", string.Empty);
        }
        #endregion
    }
}
