/*
 * Makes blocking SOAP calls to the sgrOpentech service. Each public method packs its arguments, in
 * declaration order, into an object array and passes it, with its own method name, to the
 * inherited Invoke. Invoke reads the method's SoapDocumentMethod attribute to build a wrapped
 * literal request, posts it to Url and waits for the parsed reply. Element 0 of the returned array
 * is cast to sgrData, the one reply type of every operation here. Only sgrLogin takes a user name,
 * password and domain; the other 22 take chaveacesso first, and ten of them also take cdpas and
 * cdcliente. A SOAP fault or transport failure leaves Invoke as an exception instead of an
 * sgrData. The events and the callback field belong to the event-based asynchronous pattern; the
 * methods here run synchronously and do not touch them.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    
    
    // The operations of the sgrOpentech proxy that the OpenTech risk manager client calls and
    // that the other pieces of this class lack, with the Completed events and the callback that
    // their pieces raise and do not declare. Same shape as the generated ones beside them: a
    // wrapped literal SOAP call whose reply is the operation's sgrData.
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// SendOrPostCallback is the delegate type that InvokeAsync posts back to the caller's
        /// synchronization context when a call ends; this field is the slot for sgrGerarAEWeltara's
        /// completion and stays null until something assigns it.
        /// </summary>
        private System.Threading.SendOrPostCallback sgrGerarAEWeltaraOperationCompleted;
        
        /// <summary>
        /// This and the two events below stay null while nobody subscribes, so any code that raises
        /// them must check for null first; subscribers receive the args type named by each handler
        /// delegate.
        /// </summary>
        public event sgrRelRotaClienteCompletedEventHandler sgrRelRotaClienteCompleted;
        
        public event sgrRelPFClienteCompletedEventHandler sgrRelPFClienteCompleted;
        
        public event sgrGerarAEWeltaraCompletedEventHandler sgrGerarAEWeltaraCompleted;
        
        /// <summary>
        /// The first argument goes out as the SOAPAction header, and the two namespaces qualify the
        /// request and reply wrapper elements. Wrapped means the body is one element named after
        /// the operation, with the parameters as its children. Changing any of these strings makes
        /// the server see a different operation or fail to match it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrLogin(string usuario, string senha, string dominio) {
            // Invoke finds this method by the name string, so the string must stay equal to the C#
            // method name. Values pair with parameters by position, and each parameter's name
            // becomes its element name, so usuario, senha and dominio go out as three child
            // elements in that order.
            object[] results = this.Invoke("sgrLogin", new object[] { usuario, senha, dominio });
            // results[0] holds the deserialized return value. A null element casts to null, so
            // callers must check before reading sgrData members; a value of another type throws
            // InvalidCastException.
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrConsultaPF", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrConsultaPF(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, string nrdocumento) {
            // Example: sgrConsultaPF("abc", 1, 20, 30, "123") sends an sgrConsultaPF element whose
            // children are chaveacesso=abc, cdpas=1, cdcliente=20, cdpaisorigem=30 and
            // nrdocumento=123. The ints are written as decimal text.
            object[] results = this.Invoke("sgrConsultaPF", new object[] { chaveacesso, cdpas, cdcliente, cdpaisorigem, nrdocumento });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrConsultaVeic", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrConsultaVeic(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, string nrplaca) {
            // This has the same shape as sgrConsultaPF and differs only in the operation name and
            // in the last element, nrplaca instead of nrdocumento. The server tells the two apart
            // by those names alone.
            object[] results = this.Invoke("sgrConsultaVeic", new object[] { chaveacesso, cdpas, cdcliente, cdpaisorigem, nrplaca });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrCancelarViagem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrCancelarViagem(string chaveacesso, int cdpas, int cdcliente, int cdviag, int cdmotivo, string dsjustificativa) {
            // Six values go out here. cdmotivo is an int and dsjustificativa is free text, and
            // both are sent exactly as given; nothing here validates them, so any rejection comes
            // back from the server in the sgrData reply or as a fault.
            object[] results = this.Invoke("sgrCancelarViagem", new object[] { chaveacesso, cdpas, cdcliente, cdviag, cdmotivo, dsjustificativa });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrEnviaPesquisaPF", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrEnviaPesquisaPF(string chaveacesso, int cdpas, int cdcliente, string cdpessoa) {
            // cdpessoa is a string here, unlike the int codes before it, so it is sent as given,
            // with any leading zeros.
            object[] results = this.Invoke("sgrEnviaPesquisaPF", new object[] { chaveacesso, cdpas, cdcliente, cdpessoa });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrEnviaPesquisaExpressaPF", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrEnviaPesquisaExpressaPF(string chaveacesso, int cdpas, int cdcliente, string cdpessoa, string emailretorno) {
            // The express variant adds emailretorno as a fifth element after cdpessoa. Inserting a
            // parameter anywhere but the end would shift every later element in the request.
            object[] results = this.Invoke("sgrEnviaPesquisaExpressaPF", new object[] { chaveacesso, cdpas, cdcliente, cdpessoa, emailretorno });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrEnviaPesquisaVeicV2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrEnviaPesquisaVeicV2(string chaveacesso, int cdpas, int cdcliente, string cdveic, string emailretorno) {
            // sgrEnviaPesquisaVeicV2 and sgrEnviaPesquisaExpressaVeic take identical parameter
            // lists. Only the operation name and SOAPAction distinguish them, so exchanging those
            // strings would silently run the other search.
            object[] results = this.Invoke("sgrEnviaPesquisaVeicV2", new object[] { chaveacesso, cdpas, cdcliente, cdveic, emailretorno });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrEnviaPesquisaExpressaVeic", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrEnviaPesquisaExpressaVeic(string chaveacesso, int cdpas, int cdcliente, string cdveic, string emailretorno) {
            object[] results = this.Invoke("sgrEnviaPesquisaExpressaVeic", new object[] { chaveacesso, cdpas, cdcliente, cdveic, emailretorno });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaPais", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaPais(string chaveacesso) {
            // This is the first of twelve calls whose request carries only chaveacesso. They
            // differ only by operation name, and each reply arrives as an sgrData like the rest.
            object[] results = this.Invoke("sgrListaPais", new object[] { chaveacesso });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaModelosGeral", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaModelosGeral(string chaveacesso) {
            object[] results = this.Invoke("sgrListaModelosGeral", new object[] { chaveacesso });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaTiposVeiculos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaTiposVeiculos(string chaveacesso) {
            object[] results = this.Invoke("sgrListaTiposVeiculos", new object[] { chaveacesso });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaCores", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaCores(string chaveacesso) {
            object[] results = this.Invoke("sgrListaCores", new object[] { chaveacesso });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaTiposCarroceria", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaTiposCarroceria(string chaveacesso) {
            object[] results = this.Invoke("sgrListaTiposCarroceria", new object[] { chaveacesso });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaCidades", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaCidades(string chaveacesso) {
            object[] results = this.Invoke("sgrListaCidades", new object[] { chaveacesso });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaUF", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaUF(string chaveacesso) {
            object[] results = this.Invoke("sgrListaUF", new object[] { chaveacesso });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaOrgaoEmissorRG", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaOrgaoEmissorRG(string chaveacesso) {
            object[] results = this.Invoke("sgrListaOrgaoEmissorRG", new object[] { chaveacesso });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaMarcas", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaMarcas(string chaveacesso) {
            object[] results = this.Invoke("sgrListaMarcas", new object[] { chaveacesso });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaEstadoCivil", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaEstadoCivil(string chaveacesso) {
            object[] results = this.Invoke("sgrListaEstadoCivil", new object[] { chaveacesso });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaTiposSituacaoResidencia", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaTiposSituacaoResidencia(string chaveacesso) {
            object[] results = this.Invoke("sgrListaTiposSituacaoResidencia", new object[] { chaveacesso });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaTipoRelacionamento", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaTipoRelacionamento(string chaveacesso) {
            object[] results = this.Invoke("sgrListaTipoRelacionamento", new object[] { chaveacesso });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaEmpresasRastreamento", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaEmpresasRastreamento(string chaveacesso, int cdpas, int cdcliente) {
            // Unlike the single-key list calls, this and the next two list calls also send cdpas
            // and cdcliente after the key, in that order.
            object[] results = this.Invoke("sgrListaEmpresasRastreamento", new object[] { chaveacesso, cdpas, cdcliente });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaRotas", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaRotas(string chaveacesso, int cdpas, int cdcliente) {
            object[] results = this.Invoke("sgrListaRotas", new object[] { chaveacesso, cdpas, cdcliente });
            return ((sgrData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaProdutos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaProdutos(string chaveacesso, int cdpas, int cdcliente) {
            object[] results = this.Invoke("sgrListaProdutos", new object[] { chaveacesso, cdpas, cdcliente });
            return ((sgrData)(results[0]));
        }
    }
}
