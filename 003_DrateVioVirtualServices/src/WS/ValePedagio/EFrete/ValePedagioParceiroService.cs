// Generated-code shape: the e-frete toll voucher partner SOAP client (ValePedagioParceiroService) that
// IntegracaoValePedagio.EFrete2/EFrete3 call, with the seven operations they call, and the request
// types and enums that ValePedagio.cs (the same service's types) names and lacks. Url, Proxy,
// Timeout and ClientCertificates are set by the caller (Url from the administrator's URL record).
// No line reads the voucher's status: its two values, named as the voucher's states after an issue
// and a cancellation (SituacaoInterno), are there because the XML serializer refuses an empty enum.
namespace DrateVio.Virtual.Services.WS.ValePedagio.EFrete {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ValePedagioParceiroServiceSoap", Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Response))]
    public partial class ValePedagioParceiroService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public ValePedagioParceiroService() {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/valepedagioparceiro/AdicionarValePedagio", RequestNamespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro", ResponseNamespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("AdicionarValePedagioResult")]
        public AdicionarValePedagioParceiroResponse AdicionarValePedagio(AdicionarValePedagioParceiroRequest AdicionarValePedagioRequest) {
            object[] results = this.Invoke("AdicionarValePedagio", new object[] {
                        AdicionarValePedagioRequest});
            return ((AdicionarValePedagioParceiroResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/valepedagioparceiro/AdicionarValePedagioV2", RequestNamespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro", ResponseNamespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("AdicionarValePedagioV2Result")]
        public AdicionarValePedagioParceiroV2Response AdicionarValePedagioV2(AdicionarValePedagioParceiroV2Request AdicionarValePedagioV2Request) {
            object[] results = this.Invoke("AdicionarValePedagioV2", new object[] {
                        AdicionarValePedagioV2Request});
            return ((AdicionarValePedagioParceiroV2Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/valepedagioparceiro/CancelarValePedagio", RequestNamespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro", ResponseNamespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CancelarValePedagioResult")]
        public CancelarValePedagioParceiroResponse CancelarValePedagio(CancelarValePedagioParceiroRequest CancelarValePedagioRequest) {
            object[] results = this.Invoke("CancelarValePedagio", new object[] {
                        CancelarValePedagioRequest});
            return ((CancelarValePedagioParceiroResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/valepedagioparceiro/ConsultarPedagios", RequestNamespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro", ResponseNamespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ConsultarPedagiosResult")]
        public ConsultarPedagiosParceiroResponse ConsultarPedagios(ConsultarPedagiosParceiroRequest ConsultarPedagiosRequest) {
            object[] results = this.Invoke("ConsultarPedagios", new object[] {
                        ConsultarPedagiosRequest});
            return ((ConsultarPedagiosParceiroResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/valepedagioparceiro/ConsultarPedagiosV2", RequestNamespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro", ResponseNamespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ConsultarPedagiosV2Result")]
        public ConsultarPedagiosParceiroV2Response ConsultarPedagiosV2(ConsultarPedagiosParceiroV2Request ConsultarPedagiosV2Request) {
            object[] results = this.Invoke("ConsultarPedagiosV2", new object[] {
                        ConsultarPedagiosV2Request});
            return ((ConsultarPedagiosParceiroV2Response)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/valepedagioparceiro/ConsultarValePedagio", RequestNamespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro", ResponseNamespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ConsultarValePedagioResult")]
        public ConsultarValePedagioParceiroResponse ConsultarValePedagio(ConsultarValePedagioParceiroRequest ConsultarValePedagioRequest) {
            object[] results = this.Invoke("ConsultarValePedagio", new object[] {
                        ConsultarValePedagioRequest});
            return ((ConsultarValePedagioParceiroResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/valepedagioparceiro/ObterReciboPdf", RequestNamespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro", ResponseNamespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ObterReciboPdfResult")]
        public ObterReciboPdfParceiroResponse ObterReciboPdf(ObterReciboPdfParceiroRequest ObterReciboPdfRequest) {
            object[] results = this.Invoke("ObterReciboPdf", new object[] {
                        ObterReciboPdfRequest});
            return ((ObterReciboPdfParceiroResponse)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class AdicionarValePedagioParceiroRequest : Request {
        
        public EnumParceiroPedagio ParceiroPedagio { get; set; }
        
        public string ClienteCpfCnpj { get; set; }
        
        public string EmbarcadorCpfCnpj { get; set; }
        
        public int CodigoMunicipioOrigem { get; set; }
        
        public int CodigoMunicipioDestino { get; set; }
        
        public string CodigoRota { get; set; }
        
        public System.DateTime DataValidade { get; set; }
        
        public TipoVeiculo TipoVeiculo { get; set; }
        
        public int NumeroEixos { get; set; }
        
        public EnumTipoRodagem TipoRodagem { get; set; }
        
        public string Placa { get; set; }
        
        public string CodigoContrato { get; set; }
        
        public decimal Valor { get; set; }
        
        public PracaPedagioCodigoTarifa[] PracasPedagio { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class ConsultarPedagiosParceiroRequest : Request {
        
        public EnumParceiroPedagio ParceiroPedagio { get; set; }
        
        public string ClienteCpfCnpj { get; set; }
        
        public PontoRotaParceiro Origem { get; set; }
        
        public PontoRotaParceiro Destino { get; set; }
        
        public PontoRotaParceiro[] PontosInteresse { get; set; }
        
        public string CodigoRota { get; set; }
        
        public TipoVeiculo TipoVeiculo { get; set; }
        
        public int NumeroEixos { get; set; }
        
        public EnumTipoRodagem TipoRodagem { get; set; }
        
        public string Placa { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class CancelarValePedagioParceiroRequest : Request {
        
        public string ClienteCpfCnpj { get; set; }
        
        public string CodigoValePedagio { get; set; }
        
        public string Motivo { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class ConsultarValePedagioParceiroRequest : Request {
        
        public string ClienteCpfCnpj { get; set; }
        
        public string CodigoValePedagio { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class ObterReciboPdfParceiroRequest : Request {
        
        public string ClienteCpfCnpj { get; set; }
        
        public string CodigoValePedagio { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class ConsultarExistenciaTagParaEmissaoRequest : Request {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class ParceiroComTagParaEmissao {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class PracaPedagioCodigoTarifa {
        
        public string Codigo { get; set; }
        
        public TipoTarifa TipoTarifa { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class RotaPedagio {
        
        public PracaPedagioRota[] Pracas { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public partial class PracaPedagioRota {
        
        public string CodigoAntt { get; set; }
        
        public string Sentido { get; set; }
        
        public PracaPedagioValor[] Valores { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagio/objects")]
    public partial class PracaPedagioValor {
        
        public decimal Valor { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public enum EnumParceiroPedagio {
        
        SemParar,
        
        MoveMais,
        
        Veloe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro", TypeName="EnumParceiroPedagio")]
    public enum EnumParceiroPedagio1 {
        
        SemParar,
        
        MoveMais,
        
        Veloe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public enum TipoVeiculo {
        
        Caminhao,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro", TypeName="TipoVeiculo")]
    public enum TipoVeiculo1 {
        
        Caminhao,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public enum EnumTipoRodagem {
        
        Simples,
        
        Dupla,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects")]
    public enum TipoTarifa {
        
        Normal,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro")]
    public enum StatusValePedagio {
        
        Emitido,
        
        Cancelado,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/valepedagioparceiro/objects", TypeName="StatusValePedagio")]
    public enum StatusValePedagio1 {
        
        Emitido,
        
        Cancelado,
    }
}
