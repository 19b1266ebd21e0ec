using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

// Client of the EFD-Reinf consultation service (ConsultasReinf), written from the calls of
// Services.EFDReinf.v1_04_00.EFDReinf.ConsultaRetornoFechamento: one operation,
// ConsultaInformacoesConsolidadas, that answers the totals (evtTotalContrib) of the period closed
// under a closing protocol. The caller sets Url from estado_parametrodocumentoeletronico and adds
// the company certificate.
namespace DrateVio.Virtual.Services.EFDReinf
{
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "ConsultasReinf", Namespace = "http://sped.fazenda.gov.br/")]
    public class ConsultasReinf : SoapHttpClientProtocol
    {
        [SoapDocumentMethodAttribute("http://sped.fazenda.gov.br/ConsultasReinf/ConsultaInformacoesConsolidadas", RequestNamespace = "http://sped.fazenda.gov.br/", ResponseNamespace = "http://sped.fazenda.gov.br/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute("ConsultaInformacoesConsolidadasResult")]
        public XmlNode ConsultaInformacoesConsolidadas(byte tipoInscricaoContribuinte, string numeroInscricaoContribuinte, string numeroProtocoloFechamento)
        {
            object[] results = this.Invoke("ConsultaInformacoesConsolidadas", new object[] { tipoInscricaoContribuinte, numeroInscricaoContribuinte, numeroProtocoloFechamento });
            return ((XmlNode)(results[0]));
        }
    }
}
