/*
 * Calls remote SOAP operations over HTTP through the SoapHttpClientProtocol base class, each
 * operation answering with an sgrData. Each synchronous method packs its arguments, in declared
 * order, into an object array, passes it to Invoke under the operation's name, and casts the first
 * result element. Each asynchronous pair funnels into one overload that creates a
 * SendOrPostCallback once, caches it in a per-operation field, and starts InvokeAsync. When the
 * call ends, the base class calls the private handler, which wraps the outcome in
 * operation-specific event arguments and raises the matching Completed event if it has
 * subscribers.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrSituacaoViagem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrSituacaoViagem(string chaveacesso, int cdpas, int cdcliente, int cdviagem) {
            // Invoke looks up this method by the name passed and reads its SOAP attribute, so the
            // name must match the method name exactly. The array must follow the parameter list in
            // count and order, because the serializer matches elements to parameters by position.
            // A SOAP fault from the server comes back as a thrown SoapException.
            object[] results = this.Invoke("sgrSituacaoViagem", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem});
            // The response has no out parameters, so the return value is at index 0. A null reply
            // element gives null here, while a value of another type would throw
            // InvalidCastException.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrSituacaoViagemAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem) {
            // Passing null as userState means the Completed event cannot tell this call apart from
            // others that also passed null. Callers that run several calls at once should use the
            // overload that takes a state.
            this.sgrSituacaoViagemAsync(chaveacesso, cdpas, cdcliente, cdviagem, null);
        }
        
        /// <remarks/>
        public void sgrSituacaoViagemAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem, object userState) {
            // The delegate is created only on the first async call for this operation and then
            // reused by later calls on the same instance.
            if ((this.sgrSituacaoViagemOperationCompleted == null)) {
                // The callback points at the private handler below, and InvokeAsync posts to it
                // through the synchronization context that was current when the call started. UI
                // subscribers therefore receive the event on the thread that made the call.
                this.sgrSituacaoViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrSituacaoViagemOperationCompleted);
            }
            // The operation name here must also match the synchronous method, because InvokeAsync
            // reads the same SOAP metadata from it. The argument order must match that method's
            // parameters.
            this.InvokeAsync("sgrSituacaoViagem", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem}, this.sgrSituacaoViagemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished async call, whether the call succeeded, failed, or was
        /// cancelled. The arg parameter is the InvokeCompletedEventArgs built by the base class.
        /// </summary>
        private void OnsgrSituacaoViagemOperationCompleted(object arg) {
            // With no subscribers the outcome is dropped, including any Error, so a failed async
            // call goes unnoticed unless someone listens.
            if ((this.sgrSituacaoViagemCompleted != null)) {
                // The base class always passes InvokeCompletedEventArgs to this callback, so the
                // direct cast relies on that contract.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through unchanged. The event
                // arguments object decides how the typed result is exposed.
                this.sgrSituacaoViagemCompleted(this, new sgrSituacaoViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelSugestoesReclamacoes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelSugestoesReclamacoes(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicio, System.DateTime dtfim, int cdtransp) {
            // The two DateTime values are serialized as xsd:dateTime, so their Kind (Local, Utc or
            // Unspecified) affects the offset written on the wire. Callers should set Kind the way
            // the server expects.
            object[] results = this.Invoke("sgrRelSugestoesReclamacoes", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicio,
                        dtfim,
                        cdtransp});
            // Same unwrapping as the other synchronous calls: the response element at index 0 is
            // cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelSugestoesReclamacoesAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicio, System.DateTime dtfim, int cdtransp) {
            // Forwards all six arguments unchanged, adding a null user state.
            this.sgrRelSugestoesReclamacoesAsync(chaveacesso, cdpas, cdcliente, dtinicio, dtfim, cdtransp, null);
        }
        
        /// <remarks/>
        public void sgrRelSugestoesReclamacoesAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicio, System.DateTime dtfim, int cdtransp, object userState) {
            // Uses its own cached field, so its completion cannot be routed to another operation's
            // handler.
            if ((this.sgrRelSugestoesReclamacoesOperationCompleted == null)) {
                this.sgrRelSugestoesReclamacoesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelSugestoesReclamacoesOperationCompleted);
            }
            // The argument order dtinicio, dtfim, cdtransp must match the synchronous signature.
            // Swapping the two dates would still compile but would send a reversed range.
            this.InvokeAsync("sgrRelSugestoesReclamacoes", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicio,
                        dtfim,
                        cdtransp}, this.sgrRelSugestoesReclamacoesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Mirrors the other completion handlers, but builds
        /// sgrRelSugestoesReclamacoesCompletedEventArgs so subscribers get this operation's typed
        /// arguments.
        /// </summary>
        private void OnsgrRelSugestoesReclamacoesOperationCompleted(object arg) {
            if ((this.sgrRelSugestoesReclamacoesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender passed is this proxy instance, so one handler attached to several
                // proxies can tell them apart.
                this.sgrRelSugestoesReclamacoesCompleted(this, new sgrRelSugestoesReclamacoesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelDesempenhoViagem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelDesempenhoViagem(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicio, System.DateTime dtfim, int cdviagem, int cdtransp, string nrplaca) {
            // Eight arguments are sent positionally. cdviagem and cdtransp are both int and sit
            // next to each other, so transposing them would compile without error. nrplaca is a
            // string, and a null string is written as a nil or missing element by XmlSerializer.
            object[] results = this.Invoke("sgrRelDesempenhoViagem", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicio,
                        dtfim,
                        cdviagem,
                        cdtransp,
                        nrplaca});
            // The returned sgrData is taken from the single response element at index 0.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelDesempenhoViagemAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicio, System.DateTime dtfim, int cdviagem, int cdtransp, string nrplaca) {
            // Adds a null user state and delegates, keeping one code path for starting the call.
            this.sgrRelDesempenhoViagemAsync(chaveacesso, cdpas, cdcliente, dtinicio, dtfim, cdviagem, cdtransp, nrplaca, null);
        }
        
        /// <remarks/>
        public void sgrRelDesempenhoViagemAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicio, System.DateTime dtfim, int cdviagem, int cdtransp, string nrplaca, object userState) {
            // The check-then-assign only creates the delegate when none is cached. After that, the
            // same callback instance serves every later call to this operation.
            if ((this.sgrRelDesempenhoViagemOperationCompleted == null)) {
                this.sgrRelDesempenhoViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelDesempenhoViagemOperationCompleted);
            }
            // The parameter array follows the synchronous signature: chaveacesso through dtfim,
            // then cdviagem, cdtransp, nrplaca.
            this.InvokeAsync("sgrRelDesempenhoViagem", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicio,
                        dtfim,
                        cdviagem,
                        cdtransp,
                        nrplaca}, this.sgrRelDesempenhoViagemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives completion of sgrRelDesempenhoViagem calls and raises the event only if a
        /// handler is attached.
        /// </summary>
        private void OnsgrRelDesempenhoViagemOperationCompleted(object arg) {
            if ((this.sgrRelDesempenhoViagemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The UserState given to InvokeAsync comes back here, which lets callers match
                // each completion to its request.
                this.sgrRelDesempenhoViagemCompleted(this, new sgrRelDesempenhoViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelColetaseEntregas", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelColetaseEntregas(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicio, System.DateTime dtfim, string placa, string tipo) {
            // placa and tipo are both strings and sit next to each other, so their order in this
            // array is the only thing that keeps them apart on the wire.
            object[] results = this.Invoke("sgrRelColetaseEntregas", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicio,
                        dtfim,
                        placa,
                        tipo});
            // Casts the response element at index 0, as every synchronous method in the class
            // does.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelColetaseEntregasAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicio, System.DateTime dtfim, string placa, string tipo) {
            // Delegates with a null user state, so concurrent calls through this overload cannot
            // be told apart in the event.
            this.sgrRelColetaseEntregasAsync(chaveacesso, cdpas, cdcliente, dtinicio, dtfim, placa, tipo, null);
        }
        
        /// <remarks/>
        public void sgrRelColetaseEntregasAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicio, System.DateTime dtfim, string placa, string tipo, object userState) {
            // Reuses the cached callback field for this operation, creating it on first use.
            if ((this.sgrRelColetaseEntregasOperationCompleted == null)) {
                this.sgrRelColetaseEntregasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelColetaseEntregasOperationCompleted);
            }
            // Seven arguments go out in the same positional order as the synchronous method's
            // parameters.
            this.InvokeAsync("sgrRelColetaseEntregas", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicio,
                        dtfim,
                        placa,
                        tipo}, this.sgrRelColetaseEntregasOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises sgrRelColetaseEntregasCompleted with the forwarded outcome when a listener
        /// exists.
        /// </summary>
        private void OnsgrRelColetaseEntregasOperationCompleted(object arg) {
            if ((this.sgrRelColetaseEntregasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Any exception from the call arrives through Error rather than being thrown here.
                // Subscribers must check Error, and Cancelled, before reading the result.
                this.sgrRelColetaseEntregasCompleted(this, new sgrRelColetaseEntregasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelRelacaoAutorizacaoEmbarqueV2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelRelacaoAutorizacaoEmbarqueV2(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim, string flVinculo) {
            // Seventeen arguments, including four bool flags and a date range, are sent
            // positionally. The four flags flAndamento, flAguardandoIni, flConcluida and
            // flCancelada are adjacent bools, so any reordering would compile yet change the
            // request. Each bool is sent as xsd:boolean.
            object[] results = this.Invoke("sgrRelRelacaoAutorizacaoEmbarqueV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        nrAE,
                        cdCidadeOrigem,
                        cdCidadeDestino,
                        cdMot1,
                        cdCavalo,
                        cdCarreta1,
                        cdCarreta2,
                        flAndamento,
                        flAguardandoIni,
                        flConcluida,
                        flCancelada,
                        dtPrevInicio,
                        dtPrevFim,
                        flVinculo});
            // The server's reply for this operation is unwrapped from index 0 into sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelRelacaoAutorizacaoEmbarqueV2Async(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim, string flVinculo) {
            // Passes all seventeen arguments through, followed by a null user state.
            this.sgrRelRelacaoAutorizacaoEmbarqueV2Async(chaveacesso, cdpas, cdcliente, nrAE, cdCidadeOrigem, cdCidadeDestino, cdMot1, cdCavalo, cdCarreta1, cdCarreta2, flAndamento, flAguardandoIni, flConcluida, flCancelada, dtPrevInicio, dtPrevFim, flVinculo, null);
        }
        
        /// <remarks/>
        public void sgrRelRelacaoAutorizacaoEmbarqueV2Async(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim, string flVinculo, object userState) {
            // Creates the SendOrPostCallback lazily for this operation and stores it for reuse.
            if ((this.sgrRelRelacaoAutorizacaoEmbarqueV2OperationCompleted == null)) {
                this.sgrRelRelacaoAutorizacaoEmbarqueV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelRelacaoAutorizacaoEmbarqueV2OperationCompleted);
            }
            // The array matches the synchronous signature element for element, ending with
            // flVinculo, which is sent as a string.
            this.InvokeAsync("sgrRelRelacaoAutorizacaoEmbarqueV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        nrAE,
                        cdCidadeOrigem,
                        cdCidadeDestino,
                        cdMot1,
                        cdCavalo,
                        cdCarreta1,
                        cdCarreta2,
                        flAndamento,
                        flAguardandoIni,
                        flConcluida,
                        flCancelada,
                        dtPrevInicio,
                        dtPrevFim,
                        flVinculo}, this.sgrRelRelacaoAutorizacaoEmbarqueV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion for the V2 variant only, since each operation has its own handler and
        /// event.
        /// </summary>
        private void OnsgrRelRelacaoAutorizacaoEmbarqueV2OperationCompleted(object arg) {
            if ((this.sgrRelRelacaoAutorizacaoEmbarqueV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base-class outcome in this operation's own event arguments type and
                // raises the event.
                this.sgrRelRelacaoAutorizacaoEmbarqueV2Completed(this, new sgrRelRelacaoAutorizacaoEmbarqueV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelRelacaoAutorizacaoEmbarqueOrdenacao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelRelacaoAutorizacaoEmbarqueOrdenacao(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim, string flVinculo, string campoOrdem, int cdtransp) {
            // Takes the seventeen arguments of the V2 call plus campoOrdem and cdtransp, appended
            // in that order at the end. The array must keep exactly that tail order to match the
            // parameters.
            object[] results = this.Invoke("sgrRelRelacaoAutorizacaoEmbarqueOrdenacao", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        nrAE,
                        cdCidadeOrigem,
                        cdCidadeDestino,
                        cdMot1,
                        cdCavalo,
                        cdCarreta1,
                        cdCarreta2,
                        flAndamento,
                        flAguardandoIni,
                        flConcluida,
                        flCancelada,
                        dtPrevInicio,
                        dtPrevFim,
                        flVinculo,
                        campoOrdem,
                        cdtransp});
            // Returns the first response element as sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoAsync(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim, string flVinculo, string campoOrdem, int cdtransp) {
            // Nineteen arguments plus a null user state are forwarded to the full overload.
            this.sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoAsync(chaveacesso, cdpas, cdcliente, nrAE, cdCidadeOrigem, cdCidadeDestino, cdMot1, cdCavalo, cdCarreta1, cdCarreta2, flAndamento, flAguardandoIni, flConcluida, flCancelada, dtPrevInicio, dtPrevFim, flVinculo, campoOrdem, cdtransp, null);
        }
        
        /// <remarks/>
        public void sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoAsync(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim, string flVinculo, string campoOrdem, int cdtransp, object userState) {
            // This operation has its own cached delegate, so its completions stay separate from
            // the other report calls.
            if ((this.sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoOperationCompleted == null)) {
                this.sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelRelacaoAutorizacaoEmbarqueOrdenacaoOperationCompleted);
            }
            // The trailing campoOrdem and cdtransp come after flVinculo here too, keeping the
            // positional match with the synchronous method.
            this.InvokeAsync("sgrRelRelacaoAutorizacaoEmbarqueOrdenacao", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        nrAE,
                        cdCidadeOrigem,
                        cdCidadeDestino,
                        cdMot1,
                        cdCavalo,
                        cdCarreta1,
                        cdCarreta2,
                        flAndamento,
                        flAguardandoIni,
                        flConcluida,
                        flCancelada,
                        dtPrevInicio,
                        dtPrevFim,
                        flVinculo,
                        campoOrdem,
                        cdtransp}, this.sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompleted for each finished call, if
        /// subscribed.
        /// </summary>
        private void OnsgrRelRelacaoAutorizacaoEmbarqueOrdenacaoOperationCompleted(object arg) {
            if ((this.sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The outcome is passed on unchanged inside the typed event arguments. The sender
                // is this proxy.
                this.sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompleted(this, new sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelRelacaoAutorizacaoEmbarque", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelRelacaoAutorizacaoEmbarque(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim) {
            // Sends the same first sixteen parameters as the V2 call but without flVinculo. The
            // array therefore ends at dtPrevFim.
            object[] results = this.Invoke("sgrRelRelacaoAutorizacaoEmbarque", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        nrAE,
                        cdCidadeOrigem,
                        cdCidadeDestino,
                        cdMot1,
                        cdCavalo,
                        cdCarreta1,
                        cdCarreta2,
                        flAndamento,
                        flAguardandoIni,
                        flConcluida,
                        flCancelada,
                        dtPrevInicio,
                        dtPrevFim});
            // Unwraps the single response element into sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelRelacaoAutorizacaoEmbarqueAsync(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim) {
            // Adds a null user state and delegates to the overload that starts the call.
            this.sgrRelRelacaoAutorizacaoEmbarqueAsync(chaveacesso, cdpas, cdcliente, nrAE, cdCidadeOrigem, cdCidadeDestino, cdMot1, cdCavalo, cdCarreta1, cdCarreta2, flAndamento, flAguardandoIni, flConcluida, flCancelada, dtPrevInicio, dtPrevFim, null);
        }
        
        /// <remarks/>
        public void sgrRelRelacaoAutorizacaoEmbarqueAsync(string chaveacesso, int cdpas, int cdcliente, int nrAE, int cdCidadeOrigem, int cdCidadeDestino, int cdMot1, int cdCavalo, int cdCarreta1, int cdCarreta2, bool flAndamento, bool flAguardandoIni, bool flConcluida, bool flCancelada, System.DateTime dtPrevInicio, System.DateTime dtPrevFim, object userState) {
            // Lazily creates and caches this operation's completion callback.
            if ((this.sgrRelRelacaoAutorizacaoEmbarqueOperationCompleted == null)) {
                this.sgrRelRelacaoAutorizacaoEmbarqueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelRelacaoAutorizacaoEmbarqueOperationCompleted);
            }
            // The sixteen-element array must line up with the sixteen parameters of the
            // synchronous method of the same name.
            this.InvokeAsync("sgrRelRelacaoAutorizacaoEmbarque", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        nrAE,
                        cdCidadeOrigem,
                        cdCidadeDestino,
                        cdMot1,
                        cdCavalo,
                        cdCarreta1,
                        cdCarreta2,
                        flAndamento,
                        flAguardandoIni,
                        flConcluida,
                        flCancelada,
                        dtPrevInicio,
                        dtPrevFim}, this.sgrRelRelacaoAutorizacaoEmbarqueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the completion event for the base operation, separate from the V2 and ordered
        /// variants.
        /// </summary>
        private void OnsgrRelRelacaoAutorizacaoEmbarqueOperationCompleted(object arg) {
            if ((this.sgrRelRelacaoAutorizacaoEmbarqueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds sgrRelRelacaoAutorizacaoEmbarqueCompletedEventArgs from the base-class
                // arguments and invokes subscribers with this proxy as sender.
                this.sgrRelRelacaoAutorizacaoEmbarqueCompleted(this, new sgrRelRelacaoAutorizacaoEmbarqueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarPessoaFisica", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarPessoaFisica(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, sgrRefPessoais[] Referencias) {
            // Sends forty-one arguments positionally, ending with the Referencias array of
            // sgrRefPessoais. The date values (dtDocEmissao, dtDocMOOP, dtDocEmissaoCNH,
            // dtDocVencCNH, dtDpNascimento) are strings, so their format is sent exactly as the
            // caller supplied it, with no conversion here. Many adjacent parameters share the
            // string type, so a misordered entry would compile and silently send the wrong field.
            object[] results = this.Invoke("sgrGerarPessoaFisica", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        numDocOrgExp,
                        numDocUF,
                        strDocVinculo,
                        dtDocEmissao,
                        dtDocMOOP,
                        dtDocEmissaoCNH,
                        dtDocVencCNH,
                        strDocCPF,
                        strDocRG,
                        strDocNrCNH,
                        strDocCategoria,
                        strDocNrRegistro,
                        numDpProfissao,
                        numDpEstCivil,
                        numDpSitResidencia,
                        numDpNrAno,
                        numDpNrMeses,
                        numDpNacionalidade,
                        numDpNaturalidade,
                        dtDpNascimento,
                        strDpNome,
                        strDpPai,
                        strDpMae,
                        strDpConjuge,
                        strDpSexo,
                        numEndCidade,
                        strEndRua,
                        strEndBairro,
                        strEndNumero,
                        strEndComplemento,
                        strEndCEP,
                        strEndFone1,
                        strEndFone2,
                        strEndFax,
                        strEndEmail,
                        strTipoPF,
                        Referencias});
            // The result of the create call is returned as sgrData from index 0, the same way the
            // report calls return theirs.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrGerarPessoaFisicaAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, sgrRefPessoais[] Referencias) {
            // Forwards all forty-one arguments, including the Referencias array reference, with a
            // null user state appended.
            this.sgrGerarPessoaFisicaAsync(chaveacesso, cdpas, cdcliente, cdpaisorigem, numDocOrgExp, numDocUF, strDocVinculo, dtDocEmissao, dtDocMOOP, dtDocEmissaoCNH, dtDocVencCNH, strDocCPF, strDocRG, strDocNrCNH, strDocCategoria, strDocNrRegistro, numDpProfissao, numDpEstCivil, numDpSitResidencia, numDpNrAno, numDpNrMeses, numDpNacionalidade, numDpNaturalidade, dtDpNascimento, strDpNome, strDpPai, strDpMae, strDpConjuge, strDpSexo, numEndCidade, strEndRua, strEndBairro, strEndNumero, strEndComplemento, strEndCEP, strEndFone1, strEndFone2, strEndFax, strEndEmail, strTipoPF, Referencias, null);
        }
        
        /// <remarks/>
        public void sgrGerarPessoaFisicaAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, sgrRefPessoais[] Referencias, object userState) {
            // Creates this operation's completion delegate once and reuses it for later calls.
            if ((this.sgrGerarPessoaFisicaOperationCompleted == null)) {
                this.sgrGerarPessoaFisicaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarPessoaFisicaOperationCompleted);
            }
            // The array must mirror the forty-one synchronous parameters in order, because
            // InvokeAsync serializes them against that method's metadata.
            this.InvokeAsync("sgrGerarPessoaFisica", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        numDocOrgExp,
                        numDocUF,
                        strDocVinculo,
                        dtDocEmissao,
                        dtDocMOOP,
                        dtDocEmissaoCNH,
                        dtDocVencCNH,
                        strDocCPF,
                        strDocRG,
                        strDocNrCNH,
                        strDocCategoria,
                        strDocNrRegistro,
                        numDpProfissao,
                        numDpEstCivil,
                        numDpSitResidencia,
                        numDpNrAno,
                        numDpNrMeses,
                        numDpNacionalidade,
                        numDpNaturalidade,
                        dtDpNascimento,
                        strDpNome,
                        strDpPai,
                        strDpMae,
                        strDpConjuge,
                        strDpSexo,
                        numEndCidade,
                        strEndRua,
                        strEndBairro,
                        strEndNumero,
                        strEndComplemento,
                        strEndCEP,
                        strEndFone1,
                        strEndFone2,
                        strEndFax,
                        strEndEmail,
                        strTipoPF,
                        Referencias}, this.sgrGerarPessoaFisicaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked by the base class when an asynchronous sgrGerarPessoaFisica call ends, whether
        /// it succeeded, failed or was cancelled.
        /// </summary>
        private void OnsgrGerarPessoaFisicaOperationCompleted(object arg) {
            if ((this.sgrGerarPessoaFisicaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises sgrGerarPessoaFisicaCompleted with the typed arguments. Subscribers must
                // check Error before reading the result.
                this.sgrGerarPessoaFisicaCompleted(this, new sgrGerarPessoaFisicaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarPessoaFisicaV2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarPessoaFisicaV2(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, string nrMOPP, string nrMatriculaCliente, int cdEntidadeMOPP, string dtContratacaoCliente, string dtVctoAso, string dtVctoRec, string dtVctoPsi, sgrRefPessoais[] Referencias) {
            // Extends the sgrGerarPessoaFisica argument list with seven values, nrMOPP through
            // dtVctoPsi, inserted before Referencias, which stays last. The dates
            // dtContratacaoCliente, dtVctoAso, dtVctoRec and dtVctoPsi are strings passed through
            // as given. Keeping Referencias last in this array is required to match the method
            // signature.
            object[] results = this.Invoke("sgrGerarPessoaFisicaV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        numDocOrgExp,
                        numDocUF,
                        strDocVinculo,
                        dtDocEmissao,
                        dtDocMOOP,
                        dtDocEmissaoCNH,
                        dtDocVencCNH,
                        strDocCPF,
                        strDocRG,
                        strDocNrCNH,
                        strDocCategoria,
                        strDocNrRegistro,
                        numDpProfissao,
                        numDpEstCivil,
                        numDpSitResidencia,
                        numDpNrAno,
                        numDpNrMeses,
                        numDpNacionalidade,
                        numDpNaturalidade,
                        dtDpNascimento,
                        strDpNome,
                        strDpPai,
                        strDpMae,
                        strDpConjuge,
                        strDpSexo,
                        numEndCidade,
                        strEndRua,
                        strEndBairro,
                        strEndNumero,
                        strEndComplemento,
                        strEndCEP,
                        strEndFone1,
                        strEndFone2,
                        strEndFax,
                        strEndEmail,
                        strTipoPF,
                        nrMOPP,
                        nrMatriculaCliente,
                        cdEntidadeMOPP,
                        dtContratacaoCliente,
                        dtVctoAso,
                        dtVctoRec,
                        dtVctoPsi,
                        Referencias});
            // Casts the first response element to sgrData and returns it. A null element yields
            // null.
            return ((sgrData)(results[0]));
        }
    }
}
