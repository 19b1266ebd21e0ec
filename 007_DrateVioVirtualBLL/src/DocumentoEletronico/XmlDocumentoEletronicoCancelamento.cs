using System;
using System.Xml;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Every cancellation event sent and what the authority answered (xmldocumentoeletronicocancelamento).</summary>
    public class XmlDocumentoEletronicoCancelamento : BaseBLL
    {
        public XmlDocumentoEletronicoCancelamento(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>Guarda o XML do evento pIDEvento (a chave de acesso) enviado em pDhEvento e o retorno.</summary>
        public void Insert(string pIDEvento, DateTime? pDhEvento, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            this.Executar("insert into xmldocumentoeletronicocancelamento (idevento, dhevento, xmlenvio, xmlretorno, dtinc) values (@idevento, @dhevento, @xmlenvio, @xmlretorno, now())",
                Parametro("idevento", pIDEvento), Parametro("dhevento", pDhEvento), Parametro("xmlenvio", pXmlEnvio == null ? null : pXmlEnvio.OuterXml),
                Parametro("xmlretorno", pXmlRetorno == null ? null : pXmlRetorno.OuterXml));
        }
    }
}
