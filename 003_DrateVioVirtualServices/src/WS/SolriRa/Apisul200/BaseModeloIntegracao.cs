namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul200 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReprogramaSMPModeloIntegracao))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreSMPCarregamentoModeloIntegracao))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VeiculoModeloIntegracao))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RastreadorModeloIntegracao))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SMPPontoDocumentoSMPModeloIntegracao))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SMPPontoCargaModeloIntegracao))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SMPPontoModeloIntegracao))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SMPPontoReprogramacaoModeloIntegracao))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MotoristaModeloIntegracao))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SMPModeloIntegracao))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreSMPVeiculoModeloIntegracao))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreSMPRastreadorModeloIntegracao))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreSMPPontoCargaModeloIntegracao))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreSMPPontoModeloIntegracao))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreSMPMotoristaModeloIntegracao))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreSMPModeloIntegracao))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public partial class BaseModeloIntegracao {
    }
}
