using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

// Client of the EFD-Reinf batch reception service (RecepcaoLoteReinf), written from the calls of
// Services.EFDReinf.v1_04_00.EFDReinf.TransmiteReinf: one operation, ReceberLoteEventos, that
// takes the batch (the envioLoteEventos document) and answers the retornoLoteEventos document.
// The caller sets Url from estado_parametrodocumentoeletronico and adds the company certificate.
namespace DrateVio.Virtual.Services.EFDReinf
{
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "RecepcaoLoteReinf", Namespace = "http://sped.fazenda.gov.br/")]
    public class RecepcaoLoteReinf : SoapHttpClientProtocol
    {
        [SoapDocumentMethodAttribute("http://sped.fazenda.gov.br/RecepcaoLoteReinf/ReceberLoteEventos", RequestNamespace = "http://sped.fazenda.gov.br/", ResponseNamespace = "http://sped.fazenda.gov.br/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute("ReceberLoteEventosResult")]
        public XmlNode ReceberLoteEventos(XmlElement loteEventos)
        {
            object[] results = this.Invoke("ReceberLoteEventos", new object[] { loteEventos });
            return ((XmlNode)(results[0]));
        }
    }
}
