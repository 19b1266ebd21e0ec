using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace DrateVio.Virtual.Util
{
    /// <summary>
    /// Assinatura XMLDSig (enveloped, C14N) de documentos eletrônicos com o certificado da empresa.
    /// </summary>
    public class AssinaturaDigital : IDisposable
    {
        #region AssinaDocumento
        /// <summary>
        /// Assina cada ocorrência da tag pTagAssinar (só a primeira quando pAssinarTodas é falso).
        /// A referência é "#" + o valor do atributo pAtributoId do elemento assinado; sem atributo
        /// (pAtributoId vazio ou ausente no elemento) a referência é o documento inteiro ("").
        /// pIncluirCadeiaCertificados põe no KeyInfo toda a cadeia do certificado, e não só ele.
        /// </summary>
        public XmlDocument AssinaDocumento(X509Certificate2 pCertificado, string pTagAssinar, XmlDocument pXml, TipoAssinatura pTipoAssinatura,
            bool pAssinarTodas = true, string pAtributoId = "Id", TipoAlgoritmoAssinatura pAlgoritmo = TipoAlgoritmoAssinatura.Sha1, bool pIncluirCadeiaCertificados = false)
        {
            if (pCertificado == null || !pCertificado.HasPrivateKey)
                throw new ArgumentException("Certificado digital sem chave privada; não é possível assinar.");

            XmlNodeList lTags = pXml.GetElementsByTagName(pTagAssinar);
            if (lTags.Count == 0)
                throw new Exception(string.Format("A tag {0} não foi encontrada no XML a assinar.", pTagAssinar));

            var lElementos = new XmlElement[pAssinarTodas ? lTags.Count : 1];
            for (int i = 0; i < lElementos.Length; i++)
                lElementos[i] = (XmlElement)lTags[i];

            foreach (XmlElement lTag in lElementos)
            {
                XmlElement lAssinado = lTag;
                if (pTipoAssinatura == TipoAssinatura.Envelopada && !string.IsNullOrEmpty(pAtributoId))
                    foreach (XmlNode lFilho in lTag.ChildNodes)
                        if (lFilho is XmlElement && ((XmlElement)lFilho).HasAttribute(pAtributoId))
                        {
                            lAssinado = (XmlElement)lFilho;
                            break;
                        }

                string lUri = !string.IsNullOrEmpty(pAtributoId) && lAssinado.HasAttribute(pAtributoId) ? "#" + lAssinado.GetAttribute(pAtributoId) : string.Empty;
                XmlElement lAssinatura = CalculaAssinatura(pXml, pCertificado, lUri, pAlgoritmo, pIncluirCadeiaCertificados);

                if (pTipoAssinatura == TipoAssinatura.EntreColetchetesSemElemento)
                    lTag.ParentNode.InsertAfter(lAssinatura, lTag);
                else
                    lTag.AppendChild(lAssinatura);
            }
            return pXml;
        }
        #endregion

        #region Metodos privados
        private static XmlElement CalculaAssinatura(XmlDocument pXml, X509Certificate2 pCertificado, string pUri, TipoAlgoritmoAssinatura pAlgoritmo, bool pIncluirCadeia)
        {
            var lSignedXml = new SignedXml(pXml);
            lSignedXml.SigningKey = pCertificado.GetRSAPrivateKey();
            if (pAlgoritmo == TipoAlgoritmoAssinatura.Sha1)
                lSignedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;

            var lReferencia = new Reference(pUri);
            lReferencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            lReferencia.AddTransform(new XmlDsigC14NTransform());
            if (pAlgoritmo == TipoAlgoritmoAssinatura.Sha1)
                lReferencia.DigestMethod = SignedXml.XmlDsigSHA1Url;
            lSignedXml.AddReference(lReferencia);

            var lKeyInfo = new KeyInfo();
            lKeyInfo.AddClause(new KeyInfoX509Data(pCertificado, pIncluirCadeia ? X509IncludeOption.WholeChain : X509IncludeOption.EndCertOnly));
            lSignedXml.KeyInfo = lKeyInfo;

            lSignedXml.ComputeSignature();
            return (XmlElement)pXml.ImportNode(lSignedXml.GetXml(), true);
        }
        #endregion

        #region IDisposable
        /// <summary>Não guarda recursos entre as assinaturas; existe para os blocos using dos chamadores.</summary>
        public void Dispose()
        {
        }
        #endregion
    }
}
