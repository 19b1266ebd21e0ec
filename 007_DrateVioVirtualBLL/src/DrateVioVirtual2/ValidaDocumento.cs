using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>
    /// Checks a message against the authority's schema before it is sent: the XSD named after the
    /// message's root element and version (consReciNFe_v4.00.xsd…) in the document type's Schema
    /// folder (DrateVioVirtual2/&lt;NFe|CTe|MDFe&gt;/Schema, the folder Configuracao.DiretorioSchema names).
    /// </summary>
    public class ValidaDocumento : BaseBLL
    {
        public ValidaDocumento(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The schema errors of pXml, one a line; empty when it is valid or when the folder has no
        /// schema for that message, since there is then nothing to check it against.
        /// </summary>
        public string ValidarSchema(XmlDocument pXml, Types.Enums.TipoDocumento pTipoDocumento, Types.DrateVioVirtual2.IConfiguracao pConfiguracao)
        {
            XmlElement lRaiz = pXml.DocumentElement;
            string lVersao = lRaiz.GetAttribute("versao");
            if (string.IsNullOrEmpty(lVersao))
                lVersao = pConfiguracao.Versao;
            string lArquivo = Path.Combine(Ambiente.AppDirectory.FullName, "DrateVioVirtual2", DocumentoEletronicoLote.SiglaDocumento(pTipoDocumento), "Schema",
                string.Format("{0}_v{1}.xsd", lRaiz.LocalName, lVersao));
            if (!File.Exists(lArquivo))
                return string.Empty;

            var lErros = new StringBuilder();
            var lConfiguracao = new XmlReaderSettings { ValidationType = ValidationType.Schema, DtdProcessing = DtdProcessing.Ignore };
            lConfiguracao.Schemas.XmlResolver = new XmlUrlResolver();
            lConfiguracao.Schemas.Add(lRaiz.NamespaceURI, lArquivo);
            lConfiguracao.ValidationEventHandler += (s, e) => lErros.AppendLine(e.Message);
            using (XmlReader lLeitor = XmlReader.Create(new StringReader(pXml.OuterXml), lConfiguracao))
                while (lLeitor.Read())
                {
                }
            return lErros.ToString();
        }
    }
}
