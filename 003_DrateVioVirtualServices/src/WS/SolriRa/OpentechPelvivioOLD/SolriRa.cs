namespace DrateVio.Virtual.Services.WS.SolriRa.OpentechPelvivioOLD {
    using System.Web.Services.Protocols;
    
    
    // Client of the older SolriRa web service through which Viagem sends and cancels the OpenTech
    // manifests that a user marked; written from Viagem's calls. Each operation answers the
    // service's text message. Viagem sets Url to the service on this machine.
    [System.Web.Services.WebServiceBindingAttribute(Name="SolriRaSoap", Namespace="DrateVio")]
    public class SolriRa : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarDocumentos", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EnviarDocumentos(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario) {
            object[] results = this.Invoke("EnviarDocumentos", new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario });
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/CancelarViagem", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CancelarViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, string pJustificativa) {
            object[] results = this.Invoke("CancelarViagem", new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pJustificativa });
            return ((string)(results[0]));
        }
    }
}
