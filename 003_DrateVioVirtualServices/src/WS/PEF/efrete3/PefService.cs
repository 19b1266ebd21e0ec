// Generated-code shape: the e-frete PEF SOAP client (PefService, version 3 of the freight contract) that
// Services.PEF.Administradoras.EFrete3 calls, with the operations it calls and their request and response
// types. Url, Proxy, Timeout and ClientCertificates are set by the caller (Url from the administrator's
// URL record for each operation).
namespace DrateVio.Virtual.Services.WS.PEF.efrete3 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PefServiceSoap", Namespace="http://schemas.ipc.adm.br/efrete/pef")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Response))]
    public partial class PefService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public PefService() {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte", RequestNamespace="http://schemas.ipc.adm.br/efrete/pef", ResponseNamespace="http://schemas.ipc.adm.br/efrete/pef", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("AdicionarOperacaoTransporteResult")]
        public AdicionarOperacaoTransporteResponse AdicionarOperacaoTransporte(AdicionarOperacaoTransporteRequest AdicionarOperacaoTransporteRequest) {
            object[] results = this.Invoke("AdicionarOperacaoTransporte", new object[] {
                        AdicionarOperacaoTransporteRequest});
            return ((AdicionarOperacaoTransporteResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/pef/AdicionarPagamento", RequestNamespace="http://schemas.ipc.adm.br/efrete/pef", ResponseNamespace="http://schemas.ipc.adm.br/efrete/pef", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("AdicionarPagamentoResult")]
        public AdicionarPagamentoResponse AdicionarPagamento(AdicionarPagamentoRequest AdicionarPagamentoRequest) {
            object[] results = this.Invoke("AdicionarPagamento", new object[] {
                        AdicionarPagamentoRequest});
            return ((AdicionarPagamentoResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem", RequestNamespace="http://schemas.ipc.adm.br/efrete/pef", ResponseNamespace="http://schemas.ipc.adm.br/efrete/pef", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("AdicionarViagemResult")]
        public AdicionarViagemResponse AdicionarViagem(AdicionarViagemRequest AdicionarViagemRequest) {
            object[] results = this.Invoke("AdicionarViagem", new object[] {
                        AdicionarViagemRequest});
            return ((AdicionarViagemResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/pef/CancelarOperacaoTransporte", RequestNamespace="http://schemas.ipc.adm.br/efrete/pef", ResponseNamespace="http://schemas.ipc.adm.br/efrete/pef", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CancelarOperacaoTransporteResult")]
        public CancelarOperacaoTransporteResponse CancelarOperacaoTransporte(CancelarOperacaoTransporteRequest CancelarOperacaoTransporteRequest) {
            object[] results = this.Invoke("CancelarOperacaoTransporte", new object[] {
                        CancelarOperacaoTransporteRequest});
            return ((CancelarOperacaoTransporteResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/pef/ConsultarTipoCarga", RequestNamespace="http://schemas.ipc.adm.br/efrete/pef", ResponseNamespace="http://schemas.ipc.adm.br/efrete/pef", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ConsultarTipoCargaResult")]
        public ConsultarTipoCargaResponse ConsultarTipoCarga(ConsultarTipoCargaRequest ConsultarTipoCargaRequest) {
            object[] results = this.Invoke("ConsultarTipoCarga", new object[] {
                        ConsultarTipoCargaRequest});
            return ((ConsultarTipoCargaResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/pef/EncerrarOperacaoTransporte", RequestNamespace="http://schemas.ipc.adm.br/efrete/pef", ResponseNamespace="http://schemas.ipc.adm.br/efrete/pef", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EncerrarOperacaoTransporteResult")]
        public EncerrarOperacaoTransporteResponse EncerrarOperacaoTransporte(EncerrarOperacaoTransporteRequest EncerrarOperacaoTransporteRequest) {
            object[] results = this.Invoke("EncerrarOperacaoTransporte", new object[] {
                        EncerrarOperacaoTransporteRequest});
            return ((EncerrarOperacaoTransporteResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/pef/ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente", RequestNamespace="http://schemas.ipc.adm.br/efrete/pef", ResponseNamespace="http://schemas.ipc.adm.br/efrete/pef", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResult")]
        public ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResponse ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest) {
            object[] results = this.Invoke("ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente", new object[] {
                        ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest});
            return ((ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/pef/ObterOperacaoTransportePdf", RequestNamespace="http://schemas.ipc.adm.br/efrete/pef", ResponseNamespace="http://schemas.ipc.adm.br/efrete/pef", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ObterOperacaoTransportePdfResult")]
        public ObterOperacaoTransportePdfResponse ObterOperacaoTransportePdf(ObterOperacaoTransportePdfRequest ObterOperacaoTransportePdfRequest) {
            object[] results = this.Invoke("ObterOperacaoTransportePdf", new object[] {
                        ObterOperacaoTransportePdfRequest});
            return ((ObterOperacaoTransportePdfResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/pef/ObterTransacoes", RequestNamespace="http://schemas.ipc.adm.br/efrete/pef", ResponseNamespace="http://schemas.ipc.adm.br/efrete/pef", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ObterTransacoesResult")]
        public ObterTransacoesResponse ObterTransacoes(ObterTransacoesRequest ObterTransacoesRequest) {
            object[] results = this.Invoke("ObterTransacoes", new object[] {
                        ObterTransacoesRequest});
            return ((ObterTransacoesResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/pef/ObterVinculoParaTransporte", RequestNamespace="http://schemas.ipc.adm.br/efrete/pef", ResponseNamespace="http://schemas.ipc.adm.br/efrete/pef", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ObterVinculoParaTransporteResult")]
        public ObterVinculoParaTransporteResponse ObterVinculoParaTransporte(ObterVinculoParaTransporteRequest ObterVinculoParaTransporteRequest) {
            object[] results = this.Invoke("ObterVinculoParaTransporte", new object[] {
                        ObterVinculoParaTransporteRequest});
            return ((ObterVinculoParaTransporteResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.ipc.adm.br/efrete/pef/RetificarOperacaoTransporte", RequestNamespace="http://schemas.ipc.adm.br/efrete/pef", ResponseNamespace="http://schemas.ipc.adm.br/efrete/pef", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("RetificarOperacaoTransporteResult")]
        public RetificarOperacaoTransporteResponse RetificarOperacaoTransporte(RetificarOperacaoTransporteRequest RetificarOperacaoTransporteRequest) {
            object[] results = this.Invoke("RetificarOperacaoTransporte", new object[] {
                        RetificarOperacaoTransporteRequest});
            return ((RetificarOperacaoTransporteResponse)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarOperacaoTransporteRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarPagamentoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarViagemRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelarOperacaoTransporteRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultarTipoCargaRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EncerrarOperacaoTransporteRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterOperacaoTransportePdfRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterTransacoesRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterVinculoParaTransporteRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RetificarOperacaoTransporteRequest))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/objects")]
    public abstract partial class Request {
        
        public string Token { get; set; }
        
        public string Integrador { get; set; }
        
        public int Versao { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarOperacaoTransporteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarPagamentoResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdicionarViagemResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelarOperacaoTransporteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultarTipoCargaResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EncerrarOperacaoTransporteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterOperacaoTransportePdfResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterTransacoesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObterVinculoParaTransporteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RetificarOperacaoTransporteResponse))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/objects")]
    public abstract partial class Response {
        
        public bool Sucesso { get; set; }
        
        public Excecao Excecao { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/objects")]
    public partial class Excecao {
        
        public string Mensagem { get; set; }
        
        public string Codigo { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class AdicionarOperacaoTransporteRequest : Request {
        
        public TipoViagem TipoViagem { get; set; }
        
        public bool EmissaoGratuita { get; set; }
        
        public bool BloquearNaoEquiparado { get; set; }
        
        public long MatrizCNPJ { get; set; }
        
        public long? FilialCNPJ { get; set; }
        
        public string IdOperacaoCliente { get; set; }
        
        public System.DateTime? DataInicioViagem { get; set; }
        
        public System.DateTime? DataFimViagem { get; set; }
        
        public TipoEmbalagem TipoEmbalagem { get; set; }
        
        public int? CodigoNCMNaturezaCarga { get; set; }
        
        public decimal? PesoCarga { get; set; }
        
        public Viagem[] Viagens { get; set; }
        
        public Impostos Impostos { get; set; }
        
        public Pagamento[] Pagamentos { get; set; }
        
        public Contratante Contratante { get; set; }
        
        public Contratado Contratado { get; set; }
        
        public Motorista Motorista { get; set; }
        
        public Subcontratante Subcontratante { get; set; }
        
        public Consignatario Consignatario { get; set; }
        
        public Destinatario Destinatario { get; set; }
        
        public ProprietarioCarga ProprietarioCarga { get; set; }
        
        public TomadorServico TomadorServico { get; set; }
        
        public Veiculo[] Veiculos { get; set; }
        
        public string[] ObservacoesAoTransportador { get; set; }
        
        public string[] ObservacoesAoCredenciado { get; set; }
        
        public int? QuantidadeSaques { get; set; }
        
        public decimal? ValorSaques { get; set; }
        
        public int? QuantidadeTransferencias { get; set; }
        
        public decimal? ValorTransferencias { get; set; }
        
        public ushort? CodigoTipoCarga { get; set; }
        
        public bool? AltoDesempenho { get; set; }
        
        public bool? DestinacaoComercial { get; set; }
        
        public bool? FreteRetorno { get; set; }
        
        public string CepRetorno { get; set; }
        
        public uint? DistanciaRetorno { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class AdicionarOperacaoTransporteResponse : Response {
        
        public string CodigoIdentificacaoOperacao { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarPagamento")]
    public partial class AdicionarPagamentoRequest : Request {
        
        public string CodigoIdentificacaoOperacao { get; set; }
        
        public Pagamento3[] Pagamentos { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarPagamento")]
    public partial class AdicionarPagamentoResponse : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public partial class AdicionarViagemRequest : Request {
        
        public string CodigoIdentificacaoOperacao { get; set; }
        
        public bool NaoAdicionarParcialmente { get; set; }
        
        public Viagem2[] Viagens { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public partial class AdicionarViagemResponse : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/CancelarOperacaoTransporte")]
    public partial class CancelarOperacaoTransporteRequest : Request {
        
        public string CodigoIdentificacaoOperacao { get; set; }
        
        public string Motivo { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/CancelarOperacaoTransporte")]
    public partial class CancelarOperacaoTransporteResponse : Response {
        
        public string Protocolo { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/ConsultarTipoCarga")]
    public partial class ConsultarTipoCargaRequest : Request {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/ConsultarTipoCarga")]
    public partial class ConsultarTipoCargaResponse : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/EncerrarOperacaoTransporte")]
    public partial class EncerrarOperacaoTransporteRequest : Request {
        
        public string CodigoIdentificacaoOperacao { get; set; }
        
        public decimal? PesoCarga { get; set; }
        
        public Impostos Impostos { get; set; }
        
        public int? QuantidadeSaques { get; set; }
        
        public int? QuantidadeTransferencias { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/EncerrarOperacaoTransporte")]
    public partial class EncerrarOperacaoTransporteResponse : Response {
        
        public string CodigoIdentificacaoOperacao { get; set; }
        
        public string Protocolo { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente")]
    public partial class ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest : Request {
        
        public long MatrizCNPJ { get; set; }
        
        public string IdOperacaoCliente { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente")]
    public partial class ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResponse : Response {
        
        public string CodigoIdentificacaoOperacao { get; set; }
        
        public EstadoCiot EstadoCiot { get; set; }
        
        public string Protocolo { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/ObterOperacaoTransportePdf")]
    public partial class ObterOperacaoTransportePdfRequest : Request {
        
        public string CodigoIdentificacaoOperacao { get; set; }
        
        public string DocumentoViagem { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/ObterOperacaoTransportePdf")]
    public partial class ObterOperacaoTransportePdfResponse : Response {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        
        public byte[] Pdf { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/ObterTransacoes")]
    public partial class ObterTransacoesRequest : Request {
        
        public System.DateTime DataInicial { get; set; }
        
        public long[] MatrizCNPJ { get; set; }
        
        public string[] CIOTs { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/ObterTransacoes")]
    public partial class ObterTransacoesResponse : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/ObterVinculoParaTransporte")]
    public partial class ObterVinculoParaTransporteRequest : Request {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/ObterVinculoParaTransporte")]
    public partial class ObterVinculoParaTransporteResponse : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/RetificarOperacaoTransporte")]
    public partial class RetificarOperacaoTransporteRequest : Request {
        
        public string CodigoIdentificacaoOperacao { get; set; }
        
        public Veiculo1[] Veiculos { get; set; }
        
        public int? CodigoMunicipioOrigem { get; set; }
        
        public int? CodigoMunicipioDestino { get; set; }
        
        public string CepOrigem { get; set; }
        
        public string CepDestino { get; set; }
        
        public uint? DistanciaPercorrida { get; set; }
        
        public System.DateTime? DataInicioViagem { get; set; }
        
        public System.DateTime? DataFimViagem { get; set; }
        
        public int? CodigoNCMNaturezaCarga { get; set; }
        
        public decimal? PesoCarga { get; set; }
        
        public int? QuantidadeSaques { get; set; }
        
        public decimal? ValorSaques { get; set; }
        
        public int? QuantidadeTransferencias { get; set; }
        
        public decimal? ValorTransferencias { get; set; }
        
        public ushort? CodigoTipoCarga { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/RetificarOperacaoTransporte")]
    public partial class RetificarOperacaoTransporteResponse : Response {
    }
}
