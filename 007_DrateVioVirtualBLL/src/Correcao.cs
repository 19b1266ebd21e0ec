using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The fields that a correction letter (Carta de Correção) may name (table correcao): each
    /// element of a document's schema under the group that holds it, with the schema's
    /// documentation as its description.
    /// </summary>
    public class Correcao : BaseBLL
    {
        #region Construtores
        public Correcao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Writes every element of the schema pCaminhoXsd (with its includes) under document
        /// pTipoDocumento. pCaminhoXml, when given, is the import's settings: the elements named by
        /// its &lt;Ignorar&gt; entries are left out, with all under them.
        /// </summary>
        public void ImportarSchema(int pTipoDocumento, string pCaminhoXsd, string pCaminhoXml)
        {
            var lIgnorar = new HashSet<string>(pCaminhoXml == null ? Enumerable.Empty<string>() :
                XDocument.Load(pCaminhoXml).Descendants().Where(e => e.Name.LocalName == "Ignorar").Select(e => e.Value.Trim()));
            var lSchemas = new XmlSchemaSet() { XmlResolver = new XmlUrlResolver() };
            using (var lLeitor = XmlReader.Create(pCaminhoXsd, new XmlReaderSettings() { DtdProcessing = DtdProcessing.Ignore }))
                lSchemas.Add(null, lLeitor);
            lSchemas.Compile();

            foreach (XmlSchemaElement lRaiz in lSchemas.GlobalElements.Values)
                this.Gravar(pTipoDocumento, lRaiz.Name, lRaiz, lIgnorar, new HashSet<XmlSchemaType>());
        }
        #endregion

        #region Métodos Privados
        private void Gravar(int pTipoDocumento, string pGrupo, XmlSchemaElement pElemento, HashSet<string> pIgnorar, HashSet<XmlSchemaType> pVistos)
        {
            var lTipo = pElemento.ElementSchemaType as XmlSchemaComplexType;
            if (lTipo == null || !pVistos.Add(lTipo))
                return;
            foreach (XmlSchemaElement lFilho in Elementos(lTipo.ContentTypeParticle))
            {
                if (pIgnorar.Contains(lFilho.QualifiedName.Name))
                    continue;
                this.Executar("insert into correcao (tipodocumento, grupo, campo, descricao) values (@tipo, @grupo, @campo, @descricao) " +
                              "on conflict (tipodocumento, grupo, campo) do update set descricao = excluded.descricao",
                    Parametro("tipo", pTipoDocumento), Parametro("grupo", pElemento.QualifiedName.Name), Parametro("campo", lFilho.QualifiedName.Name), Parametro("descricao", Descricao(lFilho)));
                this.Gravar(pTipoDocumento, lFilho.QualifiedName.Name, lFilho, pIgnorar, pVistos);
            }
            pVistos.Remove(lTipo);
        }

        private static IEnumerable<XmlSchemaElement> Elementos(XmlSchemaParticle pParticula)
        {
            if (pParticula is XmlSchemaElement)
                return new[] { (XmlSchemaElement)pParticula };
            var lGrupo = pParticula as XmlSchemaGroupBase;
            return lGrupo == null ? Enumerable.Empty<XmlSchemaElement>() : lGrupo.Items.OfType<XmlSchemaParticle>().SelectMany(Elementos);
        }

        private static string Descricao(XmlSchemaElement pElemento)
        {
            if (pElemento.Annotation == null)
                return null;
            string lTexto = string.Join(" ", pElemento.Annotation.Items.OfType<XmlSchemaDocumentation>()
                .SelectMany(d => d.Markup ?? new XmlNode[0]).Select(n => n.InnerText.Trim()));
            return lTexto.Length == 0 ? null : lTexto;
        }
        #endregion
    }
}
