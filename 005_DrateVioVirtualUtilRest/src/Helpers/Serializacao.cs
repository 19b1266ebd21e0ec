using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Util.Helpers
{
    /// <summary>
    /// Serializa objetos de envio/retorno dos web services em XmlDocument (para gravar e logar) e
    /// lê de volta um XmlDocument ou texto XML no tipo pedido, com o XmlSerializer do framework.
    /// </summary>
    public static class Serializacao
    {
        #region Serialize
        /// <summary>
        /// Serializa o objeto (um texto, que já é XML, é lido). Cada informação adicional (URL do
        /// web service, serial do certificado...) entra no documento como um comentário depois do
        /// elemento raiz.
        /// </summary>
        public static XmlDocument Serialize(this object pObjeto, params string[] pInformacoesAdicionais)
        {
            if (pObjeto == null)
                return null;

            var lDocumento = new XmlDocument();
            // Um texto já é o XML (a resposta de um web service): é lido como está.
            if (pObjeto is string)
                lDocumento.LoadXml((string)pObjeto);
            else
                using (var lStream = new MemoryStream())
                {
                    using (var lWriter = new StreamWriter(lStream, new UTF8Encoding(false), 1024, true))
                        new XmlSerializer(pObjeto.GetType()).Serialize(lWriter, pObjeto);
                    lStream.Position = 0;
                    lDocumento.Load(lStream);
                }

            if (pInformacoesAdicionais != null)
                foreach (string lInformacao in pInformacoesAdicionais)
                    lDocumento.AppendChild(lDocumento.CreateComment(lInformacao));

            return lDocumento;
        }
        #endregion

        #region DeSerialize
        public static T DeSerialize<T>(XmlDocument pDocumento)
        {
            return DeSerialize<T>(pDocumento.OuterXml);
        }

        public static T DeSerialize<T>(string pXml)
        {
            var lSerializer = new XmlSerializer(typeof(T));
            using (var lReader = new StringReader(pXml))
                return (T)lSerializer.Deserialize(lReader);
        }
        #endregion
    }
}
