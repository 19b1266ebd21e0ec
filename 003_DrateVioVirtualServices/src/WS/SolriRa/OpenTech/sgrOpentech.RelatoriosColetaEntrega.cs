/*
 * Calls delivery and collection report operations and person-registration operations on a remote
 * SOAP service, each through a generated proxy method on the partial client class. Every operation
 * has a blocking form that packs its arguments into an object array, hands it to the base class's
 * Invoke and casts the first returned value to sgrData. Most operations also have an event-based
 * form: a short Async overload passes a null userState to the full overload. The full overload
 * creates a completion callback once, caches it in a field and starts InvokeAsync. When the call
 * ends, that callback raises the operation's typed Completed event with the result, error, cancel
 * flag and user state.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.ComponentModel;
    
    
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelColetaEntregaAlertasTemperatura", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelColetaEntregaAlertasTemperatura(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp) {
            // Invoke sends the request and blocks the calling thread until the reply arrives. It
            // uses the method name string to find this method's SOAP attribute and parameter list,
            // so the string must stay equal to the C# method name. The array must keep the same
            // order as the signature, because values are matched to parameters by position. A SOAP
            // fault from the server is thrown here as a SoapException, and a transport failure as
            // a WebException, so nothing is returned in those cases.
            object[] results = this.Invoke("sgrRelColetaEntregaAlertasTemperatura", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdtransp});
            // For a wrapped document-literal call, element zero of the results array is the
            // deserialized return value; any out values would follow it. The cast throws
            // InvalidCastException only if the reply element was mapped to another type.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaAlertasTemperaturaAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp) {
            // Shorthand that forwards all six report arguments unchanged and passes null as
            // userState. With no state object, the caller cannot tell this call apart from others
            // in the Completed handler or cancel it alone through CancelAsync.
            this.sgrRelColetaEntregaAlertasTemperaturaAsync(chaveacesso, cdpas, cdcliente, dtinicial, dtfinal, cdtransp, null);
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaAlertasTemperaturaAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp, object userState) {
            // The SendOrPostCallback delegate is built on the first async call and then reused for
            // later calls, so repeated calls do not allocate a new delegate each time.
            if ((this.sgrRelColetaEntregaAlertasTemperaturaOperationCompleted == null)) {
                // Binds the callback to the private handler below, which turns the raw completion
                // argument into the typed event for this operation.
                this.sgrRelColetaEntregaAlertasTemperaturaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelColetaEntregaAlertasTemperaturaOperationCompleted);
            }
            // InvokeAsync returns at once and does the request in the background. The same name
            // string and positional array rules as the blocking form apply here. userState travels
            // with the call and comes back in the event arguments. Faults and transport errors are
            // not thrown to this caller; they arrive later in the Error property of the event
            // arguments.
            this.InvokeAsync("sgrRelColetaEntregaAlertasTemperatura", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdtransp}, this.sgrRelColetaEntregaAlertasTemperaturaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when InvokeAsync completes. The completion is posted through the synchronization
        /// context that was current when the async call started, so a UI caller receives it on its
        /// own thread.
        /// </summary>
        private void OnsgrRelColetaEntregaAlertasTemperaturaOperationCompleted(object arg) {
            // If nobody has subscribed to the Completed event, the result, any error and the user
            // state are discarded without notice.
            if ((this.sgrRelColetaEntregaAlertasTemperaturaCompleted != null)) {
                // The base class always passes an InvokeCompletedEventArgs as the callback
                // argument for these calls, so this cast matches what InvokeAsync supplies.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the raw results array, error, cancel flag and user state into the
                // operation-specific event arguments and raises the event with this client as
                // sender. Subscribers should check Error and Cancelled before reading a result.
                this.sgrRelColetaEntregaAlertasTemperaturaCompleted(this, new sgrRelColetaEntregaAlertasTemperaturaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelColetaEntregaDistanciaPercorrida", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelColetaEntregaDistanciaPercorrida(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp, int cdpaisorigemveic, string nrplaca, int visLojas, string nrfrota) {
            // Ten values go in the same order as the signature. For example, a call with cdtransp
            // 3 and nrplaca "ABC1234" places 3 at index 5 and "ABC1234" at index 7. Swapping two
            // same-typed entries such as cdpas and cdcliente would still compile and serialize,
            // but the server would get the values under the wrong parameter names.
            object[] results = this.Invoke("sgrRelColetaEntregaDistanciaPercorrida", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdtransp,
                        cdpaisorigemveic,
                        nrplaca,
                        visLojas,
                        nrfrota});
            // The reply is read from index zero and cast, exactly as in the other report calls;
            // only the request shape differs.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaDistanciaPercorridaAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp, int cdpaisorigemveic, string nrplaca, int visLojas, string nrfrota) {
            // Passes all ten arguments, including the plate and fleet strings, through unchanged
            // and adds a null userState for callers that do not need to tell calls apart.
            this.sgrRelColetaEntregaDistanciaPercorridaAsync(chaveacesso, cdpas, cdcliente, dtinicial, dtfinal, cdtransp, cdpaisorigemveic, nrplaca, visLojas, nrfrota, null);
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaDistanciaPercorridaAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp, int cdpaisorigemveic, string nrplaca, int visLojas, string nrfrota, object userState) {
            // This delegate field is separate from the ones used by other operations, so each
            // operation's completion routes to its own handler and event.
            if ((this.sgrRelColetaEntregaDistanciaPercorridaOperationCompleted == null)) {
                // Creating the delegate only when the field is null means the first async call
                // sets it and later calls reuse it.
                this.sgrRelColetaEntregaDistanciaPercorridaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelColetaEntregaDistanciaPercorridaOperationCompleted);
            }
            // The ten values must match the blocking method's order, since both forms use the same
            // SOAP metadata, which is looked up by the name string. The callback and userState
            // given after the array are passed back when the call ends.
            this.InvokeAsync("sgrRelColetaEntregaDistanciaPercorrida", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdtransp,
                        cdpaisorigemveic,
                        nrplaca,
                        visLojas,
                        nrfrota}, this.sgrRelColetaEntregaDistanciaPercorridaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the distance report; it follows the same pattern as the
        /// temperature alert handler but raises the distance report's own event type.
        /// </summary>
        private void OnsgrRelColetaEntregaDistanciaPercorridaOperationCompleted(object arg) {
            // Without a subscriber, the finished call's outcome is dropped, including any server
            // fault stored in the event arguments.
            if ((this.sgrRelColetaEntregaDistanciaPercorridaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments receive the raw results array; how the value at index zero
                // is exposed depends on that event argument class.
                this.sgrRelColetaEntregaDistanciaPercorridaCompleted(this, new sgrRelColetaEntregaDistanciaPercorridaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelColetaEntregaListaEntregas", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelColetaEntregaListaEntregas(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp, int cdpaisorigemveic, string nrplaca, string tiporelatorio, int cddest, string nrfrota) {
            // Eleven values are sent, in the order of the signature. tiporelatorio is sent as a
            // plain string with no check here, so any value the server accepts must be chosen by
            // the caller. cddest sits between tiporelatorio and nrfrota, at index 9.
            object[] results = this.Invoke("sgrRelColetaEntregaListaEntregas", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdtransp,
                        cdpaisorigemveic,
                        nrplaca,
                        tiporelatorio,
                        cddest,
                        nrfrota});
            // The return value is taken from index zero and cast to sgrData, as in every blocking
            // method here.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaListaEntregasAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp, int cdpaisorigemveic, string nrplaca, string tiporelatorio, int cddest, string nrfrota) {
            // Forwards the eleven arguments and adds a null userState so the call runs without a
            // caller-chosen identifier.
            this.sgrRelColetaEntregaListaEntregasAsync(chaveacesso, cdpas, cdcliente, dtinicial, dtfinal, cdtransp, cdpaisorigemveic, nrplaca, tiporelatorio, cddest, nrfrota, null);
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaListaEntregasAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp, int cdpaisorigemveic, string nrplaca, string tiporelatorio, int cddest, string nrfrota, object userState) {
            // Lazily creates the completion delegate for the delivery list report. The field stays
            // set for the life of this client instance.
            if ((this.sgrRelColetaEntregaListaEntregasOperationCompleted == null)) {
                this.sgrRelColetaEntregaListaEntregasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelColetaEntregaListaEntregasOperationCompleted);
            }
            // The parameter order here must stay equal to the blocking call's order. Adding or
            // moving a parameter means updating both arrays and both Async signatures together.
            this.InvokeAsync("sgrRelColetaEntregaListaEntregas", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdtransp,
                        cdpaisorigemveic,
                        nrplaca,
                        tiporelatorio,
                        cddest,
                        nrfrota}, this.sgrRelColetaEntregaListaEntregasOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class completion argument for the delivery list report into its typed
        /// event.
        /// </summary>
        private void OnsgrRelColetaEntregaListaEntregasOperationCompleted(object arg) {
            if ((this.sgrRelColetaEntregaListaEntregasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the delivery list event with this instance as sender. A handler that
                // throws runs on the posting thread and is not caught here.
                this.sgrRelColetaEntregaListaEntregasCompleted(this, new sgrRelColetaEntregaListaEntregasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelColetaEntregaHistoricoTemperaturas", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelColetaEntregaHistoricoTemperaturas(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdpaisorigemveic, string nrplaca) {
            // Seven values are sent. Unlike the other report calls, there is no cdtransp; the
            // order is the dates followed by cdpaisorigemveic and then nrplaca. Reusing the array
            // from another report would shift nrplaca to a different index than the server
            // expects.
            object[] results = this.Invoke("sgrRelColetaEntregaHistoricoTemperaturas", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdpaisorigemveic,
                        nrplaca});
            // Index zero holds the deserialized temperature history reply, cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaHistoricoTemperaturasAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdpaisorigemveic, string nrplaca) {
            // Forwards the seven history arguments with a null userState.
            this.sgrRelColetaEntregaHistoricoTemperaturasAsync(chaveacesso, cdpas, cdcliente, dtinicial, dtfinal, cdpaisorigemveic, nrplaca, null);
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaHistoricoTemperaturasAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdpaisorigemveic, string nrplaca, object userState) {
            // Checks the history operation's own cached delegate, which no other operation shares.
            if ((this.sgrRelColetaEntregaHistoricoTemperaturasOperationCompleted == null)) {
                this.sgrRelColetaEntregaHistoricoTemperaturasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelColetaEntregaHistoricoTemperaturasOperationCompleted);
            }
            // Starts the history request in the background with the same seven positional values,
            // then returns to the caller before any reply exists.
            this.InvokeAsync("sgrRelColetaEntregaHistoricoTemperaturas", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdpaisorigemveic,
                        nrplaca}, this.sgrRelColetaEntregaHistoricoTemperaturasOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the temperature history report, using the same event dispatch
        /// pattern as the other operations.
        /// </summary>
        private void OnsgrRelColetaEntregaHistoricoTemperaturasOperationCompleted(object arg) {
            if ((this.sgrRelColetaEntregaHistoricoTemperaturasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event receives the history results array, error, cancel flag and user
                // state without any change.
                this.sgrRelColetaEntregaHistoricoTemperaturasCompleted(this, new sgrRelColetaEntregaHistoricoTemperaturasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelColetaEntregaTemperaturas", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelColetaEntregaTemperaturas(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp) {
            // Has the same six parameters, in the same order, as the temperature alert report, so
            // only the operation name separates the two requests on the wire. For example, passing
            // key, 1, 2, d1, d2 and 3 sends those six values in that exact order.
            object[] results = this.Invoke("sgrRelColetaEntregaTemperaturas", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdtransp});
            // The cast at index zero works for the same reason as in the other report calls: the
            // reply element maps to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaTemperaturasAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp) {
            // Forwards the six temperature report arguments and supplies null as userState.
            this.sgrRelColetaEntregaTemperaturasAsync(chaveacesso, cdpas, cdcliente, dtinicial, dtfinal, cdtransp, null);
        }
        
        /// <remarks/>
        public void sgrRelColetaEntregaTemperaturasAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdtransp, object userState) {
            // The cached delegate lets repeated async temperature requests share one callback
            // instance.
            if ((this.sgrRelColetaEntregaTemperaturasOperationCompleted == null)) {
                this.sgrRelColetaEntregaTemperaturasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelColetaEntregaTemperaturasOperationCompleted);
            }
            // The name string passed here must match the blocking method's name so that
            // InvokeAsync finds the matching SOAP metadata for this operation.
            this.InvokeAsync("sgrRelColetaEntregaTemperaturas", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdtransp}, this.sgrRelColetaEntregaTemperaturasOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the temperature report.
        /// </summary>
        private void OnsgrRelColetaEntregaTemperaturasOperationCompleted(object arg) {
            if ((this.sgrRelColetaEntregaTemperaturasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the temperature report event only after the guard above has found at
                // least one subscriber.
                this.sgrRelColetaEntregaTemperaturasCompleted(this, new sgrRelColetaEntregaTemperaturasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarPessoaFisicaRapido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarPessoaFisicaRapido(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocEmissaoCNH, string dtDocVencCNH, string dtDocVencMOOP, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, string dtDpNascimento, int numDpNacionalidade, string strDpNome, int numEndCidade, string strEndFone1, string strEndFone2, string strEndFax) {
            // Sends twenty-three values in signature order. All dates, such as the issue, expiry
            // and birth dates, are passed as strings rather than DateTime, so the client sends
            // whatever text it receives and does not check or convert the format. Codes such as
            // numDocUF, numDpNacionalidade and numEndCidade go as ints. Many adjacent parameters
            // are strings, so an order mistake would still compile.
            object[] results = this.Invoke("sgrAdicionarPessoaFisicaRapido", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        numDocOrgExp,
                        numDocUF,
                        strDocVinculo,
                        dtDocEmissao,
                        dtDocEmissaoCNH,
                        dtDocVencCNH,
                        dtDocVencMOOP,
                        strDocCPF,
                        strDocRG,
                        strDocNrCNH,
                        strDocCategoria,
                        strDocNrRegistro,
                        dtDpNascimento,
                        numDpNacionalidade,
                        strDpNome,
                        numEndCidade,
                        strEndFone1,
                        strEndFone2,
                        strEndFax});
            // The outcome of the registration is read from index zero of the reply and cast to
            // sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAdicionarPessoaFisicaRapidoAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocEmissaoCNH, string dtDocVencCNH, string dtDocVencMOOP, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, string dtDpNascimento, int numDpNacionalidade, string strDpNome, int numEndCidade, string strEndFone1, string strEndFone2, string strEndFax) {
            // Forwards all twenty-three registration arguments and adds a null userState, so
            // concurrent registrations cannot be told apart in the event.
            this.sgrAdicionarPessoaFisicaRapidoAsync(chaveacesso, cdpas, cdcliente, cdpaisorigem, numDocOrgExp, numDocUF, strDocVinculo, dtDocEmissao, dtDocEmissaoCNH, dtDocVencCNH, dtDocVencMOOP, strDocCPF, strDocRG, strDocNrCNH, strDocCategoria, strDocNrRegistro, dtDpNascimento, numDpNacionalidade, strDpNome, numEndCidade, strEndFone1, strEndFone2, strEndFax, null);
        }
        
        /// <remarks/>
        public void sgrAdicionarPessoaFisicaRapidoAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocEmissaoCNH, string dtDocVencCNH, string dtDocVencMOOP, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, string dtDpNascimento, int numDpNacionalidade, string strDpNome, int numEndCidade, string strEndFone1, string strEndFone2, string strEndFax, object userState) {
            // Lazily creates the registration completion delegate, once for each client instance.
            if ((this.sgrAdicionarPessoaFisicaRapidoOperationCompleted == null)) {
                this.sgrAdicionarPessoaFisicaRapidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarPessoaFisicaRapidoOperationCompleted);
            }
            // Starts the registration request in the background. The twenty-three positional
            // values must match the blocking form exactly, since the server matches them by
            // element name taken from this method's parameter list.
            this.InvokeAsync("sgrAdicionarPessoaFisicaRapido", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        numDocOrgExp,
                        numDocUF,
                        strDocVinculo,
                        dtDocEmissao,
                        dtDocEmissaoCNH,
                        dtDocVencCNH,
                        dtDocVencMOOP,
                        strDocCPF,
                        strDocRG,
                        strDocNrCNH,
                        strDocCategoria,
                        strDocNrRegistro,
                        dtDpNascimento,
                        numDpNacionalidade,
                        strDpNome,
                        numEndCidade,
                        strEndFone1,
                        strEndFone2,
                        strEndFax}, this.sgrAdicionarPessoaFisicaRapidoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of the async registration call.
        /// </summary>
        private void OnsgrAdicionarPessoaFisicaRapidoOperationCompleted(object arg) {
            if ((this.sgrAdicionarPessoaFisicaRapidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the registration outcome, error or cancel state to subscribers of the
                // registration event.
                this.sgrAdicionarPessoaFisicaRapidoCompleted(this, new sgrAdicionarPessoaFisicaRapidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarPessoaFisicaRapidoV2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarPessoaFisicaRapidoV2(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocEmissaoCNH, string dtDocVencCNH, string dtDocVencMOOP, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, string dtDpNascimento, int numDpNacionalidade, string strDpNome, int numEndCidade, string strEndFone1, string strEndFone2, string strEndFax, int cdEntidadeMOPP, string nrMOPP, string dtContratacao, string nrMatricula) {
            // Sends twenty-seven values. The first twenty-three are the same as in
            // sgrAdicionarPessoaFisicaRapido and are in the same order, followed by
            // cdEntidadeMOPP, nrMOPP, dtContratacao and nrMatricula. dtContratacao is again a
            // string, so its format is left to the caller.
            object[] results = this.Invoke("sgrAdicionarPessoaFisicaRapidoV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        numDocOrgExp,
                        numDocUF,
                        strDocVinculo,
                        dtDocEmissao,
                        dtDocEmissaoCNH,
                        dtDocVencCNH,
                        dtDocVencMOOP,
                        strDocCPF,
                        strDocRG,
                        strDocNrCNH,
                        strDocCategoria,
                        strDocNrRegistro,
                        dtDpNascimento,
                        numDpNacionalidade,
                        strDpNome,
                        numEndCidade,
                        strEndFone1,
                        strEndFone2,
                        strEndFax,
                        cdEntidadeMOPP,
                        nrMOPP,
                        dtContratacao,
                        nrMatricula});
            // The V2 reply is read from index zero, exactly like the first registration form.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAdicionarPessoaFisicaRapidoV2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocEmissaoCNH, string dtDocVencCNH, string dtDocVencMOOP, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, string dtDpNascimento, int numDpNacionalidade, string strDpNome, int numEndCidade, string strEndFone1, string strEndFone2, string strEndFax, int cdEntidadeMOPP, string nrMOPP, string dtContratacao, string nrMatricula) {
            // Forwards the twenty-seven V2 arguments with a null userState.
            this.sgrAdicionarPessoaFisicaRapidoV2Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, numDocOrgExp, numDocUF, strDocVinculo, dtDocEmissao, dtDocEmissaoCNH, dtDocVencCNH, dtDocVencMOOP, strDocCPF, strDocRG, strDocNrCNH, strDocCategoria, strDocNrRegistro, dtDpNascimento, numDpNacionalidade, strDpNome, numEndCidade, strEndFone1, strEndFone2, strEndFax, cdEntidadeMOPP, nrMOPP, dtContratacao, nrMatricula, null);
        }
        
        /// <remarks/>
        public void sgrAdicionarPessoaFisicaRapidoV2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocEmissaoCNH, string dtDocVencCNH, string dtDocVencMOOP, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, string dtDpNascimento, int numDpNacionalidade, string strDpNome, int numEndCidade, string strEndFone1, string strEndFone2, string strEndFax, int cdEntidadeMOPP, string nrMOPP, string dtContratacao, string nrMatricula, object userState) {
            // The V2 operation keeps its own cached delegate, separate from the first registration
            // form's delegate.
            if ((this.sgrAdicionarPessoaFisicaRapidoV2OperationCompleted == null)) {
                this.sgrAdicionarPessoaFisicaRapidoV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarPessoaFisicaRapidoV2OperationCompleted);
            }
            // Starts the V2 request using the V2 name string, so the server sees a different
            // operation than the first form, even though most fields are the same.
            this.InvokeAsync("sgrAdicionarPessoaFisicaRapidoV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        numDocOrgExp,
                        numDocUF,
                        strDocVinculo,
                        dtDocEmissao,
                        dtDocEmissaoCNH,
                        dtDocVencCNH,
                        dtDocVencMOOP,
                        strDocCPF,
                        strDocRG,
                        strDocNrCNH,
                        strDocCategoria,
                        strDocNrRegistro,
                        dtDpNascimento,
                        numDpNacionalidade,
                        strDpNome,
                        numEndCidade,
                        strEndFone1,
                        strEndFone2,
                        strEndFax,
                        cdEntidadeMOPP,
                        nrMOPP,
                        dtContratacao,
                        nrMatricula}, this.sgrAdicionarPessoaFisicaRapidoV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the V2 registration call.
        /// </summary>
        private void OnsgrAdicionarPessoaFisicaRapidoV2OperationCompleted(object arg) {
            if ((this.sgrAdicionarPessoaFisicaRapidoV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the V2 event with typed arguments built from the base class completion
                // data.
                this.sgrAdicionarPessoaFisicaRapidoV2Completed(this, new sgrAdicionarPessoaFisicaRapidoV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarPessoaFisicaRapidoV3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarPessoaFisicaRapidoV3(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocEmissaoCNH, string dtDocVencCNH, string dtDocVencMOOP, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, string dtDpNascimento, int numDpNacionalidade, string strDpNome, int numEndCidade, string strEndFone1, string strEndFone2, string strEndFax, int cdEntidadeMOPP, string nrMOPP, string dtContratacao, string nrMatricula, string DDD1, string DDD2, string DDDFax, string strNrRadio) {
            // Sends thirty-one values: the twenty-seven of V2 in the same order, then DDD1, DDD2,
            // DDDFax and strNrRadio. The DDD values are strings sent next to the phone fields
            // strEndFone1, strEndFone2 and strEndFax but placed at the end of the array, so they
            // are not interleaved with the phones they go with.
            object[] results = this.Invoke("sgrAdicionarPessoaFisicaRapidoV3", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        numDocOrgExp,
                        numDocUF,
                        strDocVinculo,
                        dtDocEmissao,
                        dtDocEmissaoCNH,
                        dtDocVencCNH,
                        dtDocVencMOOP,
                        strDocCPF,
                        strDocRG,
                        strDocNrCNH,
                        strDocCategoria,
                        strDocNrRegistro,
                        dtDpNascimento,
                        numDpNacionalidade,
                        strDpNome,
                        numEndCidade,
                        strEndFone1,
                        strEndFone2,
                        strEndFax,
                        cdEntidadeMOPP,
                        nrMOPP,
                        dtContratacao,
                        nrMatricula,
                        DDD1,
                        DDD2,
                        DDDFax,
                        strNrRadio});
            // Index zero holds the V3 result, cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAdicionarPessoaFisicaRapidoV3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocEmissaoCNH, string dtDocVencCNH, string dtDocVencMOOP, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, string dtDpNascimento, int numDpNacionalidade, string strDpNome, int numEndCidade, string strEndFone1, string strEndFone2, string strEndFax, int cdEntidadeMOPP, string nrMOPP, string dtContratacao, string nrMatricula, string DDD1, string DDD2, string DDDFax, string strNrRadio) {
            // Forwards the thirty-one V3 arguments and adds a null userState.
            this.sgrAdicionarPessoaFisicaRapidoV3Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, numDocOrgExp, numDocUF, strDocVinculo, dtDocEmissao, dtDocEmissaoCNH, dtDocVencCNH, dtDocVencMOOP, strDocCPF, strDocRG, strDocNrCNH, strDocCategoria, strDocNrRegistro, dtDpNascimento, numDpNacionalidade, strDpNome, numEndCidade, strEndFone1, strEndFone2, strEndFax, cdEntidadeMOPP, nrMOPP, dtContratacao, nrMatricula, DDD1, DDD2, DDDFax, strNrRadio, null);
        }
        
        /// <remarks/>
        public void sgrAdicionarPessoaFisicaRapidoV3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocEmissaoCNH, string dtDocVencCNH, string dtDocVencMOOP, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, string dtDpNascimento, int numDpNacionalidade, string strDpNome, int numEndCidade, string strEndFone1, string strEndFone2, string strEndFax, int cdEntidadeMOPP, string nrMOPP, string dtContratacao, string nrMatricula, string DDD1, string DDD2, string DDDFax, string strNrRadio, object userState) {
            // Caches the V3 completion delegate the first time an async V3 call is made.
            if ((this.sgrAdicionarPessoaFisicaRapidoV3OperationCompleted == null)) {
                this.sgrAdicionarPessoaFisicaRapidoV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarPessoaFisicaRapidoV3OperationCompleted);
            }
            // Starts the V3 request in the background. The thirty-one values and the name string
            // must stay equal to the blocking V3 call.
            this.InvokeAsync("sgrAdicionarPessoaFisicaRapidoV3", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        numDocOrgExp,
                        numDocUF,
                        strDocVinculo,
                        dtDocEmissao,
                        dtDocEmissaoCNH,
                        dtDocVencCNH,
                        dtDocVencMOOP,
                        strDocCPF,
                        strDocRG,
                        strDocNrCNH,
                        strDocCategoria,
                        strDocNrRegistro,
                        dtDpNascimento,
                        numDpNacionalidade,
                        strDpNome,
                        numEndCidade,
                        strEndFone1,
                        strEndFone2,
                        strEndFax,
                        cdEntidadeMOPP,
                        nrMOPP,
                        dtContratacao,
                        nrMatricula,
                        DDD1,
                        DDD2,
                        DDDFax,
                        strNrRadio}, this.sgrAdicionarPessoaFisicaRapidoV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the V3 registration call.
        /// </summary>
        private void OnsgrAdicionarPessoaFisicaRapidoV3OperationCompleted(object arg) {
            if ((this.sgrAdicionarPessoaFisicaRapidoV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the V3 outcome to subscribers of the V3 event, or does nothing if there
                // are none.
                this.sgrAdicionarPessoaFisicaRapidoV3Completed(this, new sgrAdicionarPessoaFisicaRapidoV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarPessoaFisicaRapidoV4", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarPessoaFisicaRapidoV4(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocEmissaoCNH, string dtDocVencCNH, string dtDocVencMOOP, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, string dtDpNascimento, int numDpNacionalidade, string strDpNome, int numEndCidade, string strEndFone1, string strEndFone2, string strEndFax, int cdEntidadeMOPP, string nrMOPP, string dtContratacao, string nrMatricula, string DDD1, string DDD2, string DDDFax, string strNrRadio, int cdProfis) {
            // Sends thirty-two values: the thirty-one of V3 in the same order, plus cdProfis as an
            // int at index 31. This form is blocking only, so the caller's thread waits for the
            // reply or for an exception.
            object[] results = this.Invoke("sgrAdicionarPessoaFisicaRapidoV4", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        numDocOrgExp,
                        numDocUF,
                        strDocVinculo,
                        dtDocEmissao,
                        dtDocEmissaoCNH,
                        dtDocVencCNH,
                        dtDocVencMOOP,
                        strDocCPF,
                        strDocRG,
                        strDocNrCNH,
                        strDocCategoria,
                        strDocNrRegistro,
                        dtDpNascimento,
                        numDpNacionalidade,
                        strDpNome,
                        numEndCidade,
                        strEndFone1,
                        strEndFone2,
                        strEndFax,
                        cdEntidadeMOPP,
                        nrMOPP,
                        dtContratacao,
                        nrMatricula,
                        DDD1,
                        DDD2,
                        DDDFax,
                        strNrRadio,
                        cdProfis});
            // The V4 registration result is taken from index zero and cast to sgrData, as in the
            // other registration forms.
            return ((sgrData)(results[0]));
        }
    }
}
