/*
 * Wraps a set of remote SOAP operations as methods on a SoapHttpClientProtocol client. Each
 * blocking method packs its arguments into an object array in signature order, passes it to Invoke
 * under its own method name, and casts the first returned element to sgrData. Most operations also
 * have a pair of Async overloads. The short overload forwards with a null userState. The long one
 * lazily creates and caches a SendOrPostCallback in a per-operation field and hands it to
 * InvokeAsync. When a reply arrives, the matching On…OperationCompleted handler unpacks the
 * InvokeCompletedEventArgs and raises that operation's Completed event if anyone is subscribed.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion callback for the container-editing operation. InvokeAsync calls it once the
        /// request finishes, successfully or not, passing the outcome boxed as an object.
        /// </summary>
        private void OnSgrEditarContainerOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, including any error, and no event-args
            // object is built. Callers of the async variant must attach to the event before
            // starting the call, or they will never see the result.
            if ((this.SgrEditarContainerCompleted != null)) {
                // The base class always hands this callback an InvokeCompletedEventArgs. The cast
                // only restores that type so Results, Error, Cancelled and UserState can be read.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args keep the raw Results array alongside Error and Cancelled. A
                // failed or cancelled call still raises the event, so handlers should check Error
                // and Cancelled before reading the result.
                this.SgrEditarContainerCompleted(this, new SgrEditarContainerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SgrVincularContainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData SgrVincularContainer(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdProgramacao, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdViag, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<double> vlPesoTotal, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> flReutilizado) {
            // Invoke looks up this method by the name string to read its SOAP attributes, so the
            // string must match the C# method name exactly. The array must also list the values in
            // the same order as the parameters, because the serializer pairs them by position. A
            // null nullable argument here is written as an element marked xsi:nil, because of
            // IsNullable=true on the parameter.
            object[] results = this.Invoke("SgrVincularContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrContainer,
                        cdProgramacao,
                        cdViag,
                        vlPesoTotal,
                        flReutilizado});
            // Invoke returns the reply's out values with the return value first. For a wrapped
            // literal operation with one result, that is the only element. A SOAP fault surfaces
            // as an exception from Invoke, so this cast is reached only on a normal reply.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void SgrVincularContainerAsync(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, System.Nullable<int> cdProgramacao, System.Nullable<int> cdViag, System.Nullable<double> vlPesoTotal, System.Nullable<int> flReutilizado) {
            // Forwards with a null userState. The completion event then carries no caller token,
            // so concurrent calls made through this overload cannot be told apart in the handler.
            this.SgrVincularContainerAsync(chaveAcesso, cdpas, cdcliente, nrContainer, cdProgramacao, cdViag, vlPesoTotal, flReutilizado, null);
        }
        
        /// <remarks/>
        public void SgrVincularContainerAsync(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, System.Nullable<int> cdProgramacao, System.Nullable<int> cdViag, System.Nullable<double> vlPesoTotal, System.Nullable<int> flReutilizado, object userState) {
            // The callback delegate is built on the first async call and kept in the field. Every
            // later call reuses the same instance instead of allocating a new one.
            if ((this.SgrVincularContainerOperationCompleted == null)) {
                this.SgrVincularContainerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSgrVincularContainerOperationCompleted);
            }
            // InvokeAsync reads the SOAP metadata from the synchronous method of the same name.
            // That is why this overload's parameters need no XmlElement attributes: null nullable
            // values are still sent as xsi:nil. The callback is posted back through the context
            // that was current when the call started.
            this.InvokeAsync("SgrVincularContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrContainer,
                        cdProgramacao,
                        cdViag,
                        vlPesoTotal,
                        flReutilizado}, this.SgrVincularContainerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the linking event once the asynchronous request ends. The event fires even when
        /// the call failed or was cancelled, with Error or Cancelled set on the args.
        /// </summary>
        private void OnSgrVincularContainerOperationCompleted(object arg) {
            if ((this.SgrVincularContainerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState is copied through unchanged from the value given to the long Async
                // overload. A handler can use it to match this completion to the call that started
                // it.
                this.SgrVincularContainerCompleted(this, new SgrVincularContainerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SgrDesvincularContainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData SgrDesvincularContainer(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdProgramacao, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdViag) {
            // Same call shape as the linking operation, but with only six values. Weight and reuse
            // flag are not part of this request, so the server receives just the container number
            // plus the optional programme and trip codes. When both of those are null, both are
            // sent as nil elements rather than left out.
            object[] results = this.Invoke("SgrDesvincularContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrContainer,
                        cdProgramacao,
                        cdViag});
            // The reply is unwrapped the same way as in the other operations: element zero of the
            // result array, cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void SgrDesvincularContainerAsync(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, System.Nullable<int> cdProgramacao, System.Nullable<int> cdViag) {
            // Supplies a null userState and otherwise passes every argument through unchanged, in
            // the same order.
            this.SgrDesvincularContainerAsync(chaveAcesso, cdpas, cdcliente, nrContainer, cdProgramacao, cdViag, null);
        }
        
        /// <remarks/>
        public void SgrDesvincularContainerAsync(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, System.Nullable<int> cdProgramacao, System.Nullable<int> cdViag, object userState) {
            // This field is separate from the other operations' callback fields. Each operation
            // caches its own delegate so that completions are routed to the right event.
            if ((this.SgrDesvincularContainerOperationCompleted == null)) {
                this.SgrDesvincularContainerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSgrDesvincularContainerOperationCompleted);
            }
            // The six values must stay aligned with the synchronous method's signature.
            // InvokeAsync serializes them using that method's parameter list, found by the name
            // string.
            this.InvokeAsync("SgrDesvincularContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrContainer,
                        cdProgramacao,
                        cdViag}, this.SgrDesvincularContainerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the thread or context that was current when SgrDesvincularContainerAsync was
        /// called. Handlers attached to the event therefore run there too.
        /// </summary>
        private void OnSgrDesvincularContainerOperationCompleted(object arg) {
            if ((this.SgrDesvincularContainerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the base-class outcome into the operation's own event-args type, which
                // exposes the sgrData reply.
                this.SgrDesvincularContainerCompleted(this, new SgrDesvincularContainerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SgrEditarVinculoContainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData SgrEditarVinculoContainer(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdProgramacao, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdViag, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<double> vlPesoTotal, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> flReutilizado) {
            // Takes the same eight parameters as the linking call, including the nullable weight
            // (double?) and the reuse flag (int?). For example, passing vlPesoTotal null and
            // flReutilizado 1 sends a nil weight element and a reuse element holding 1.
            object[] results = this.Invoke("SgrEditarVinculoContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrContainer,
                        cdProgramacao,
                        cdViag,
                        vlPesoTotal,
                        flReutilizado});
            // Element zero holds the deserialized sgrData. A reply without that element would
            // leave it null, and the cast would then return null rather than throw.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void SgrEditarVinculoContainerAsync(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, System.Nullable<int> cdProgramacao, System.Nullable<int> cdViag, System.Nullable<double> vlPesoTotal, System.Nullable<int> flReutilizado) {
            // Short form that forwards to the overload taking userState, with null.
            this.SgrEditarVinculoContainerAsync(chaveAcesso, cdpas, cdcliente, nrContainer, cdProgramacao, cdViag, vlPesoTotal, flReutilizado, null);
        }
        
        /// <remarks/>
        public void SgrEditarVinculoContainerAsync(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, System.Nullable<int> cdProgramacao, System.Nullable<int> cdViag, System.Nullable<double> vlPesoTotal, System.Nullable<int> flReutilizado, object userState) {
            // Lazy creation happens on the first call that reaches here. The delegate stays for
            // the client's lifetime.
            if ((this.SgrEditarVinculoContainerOperationCompleted == null)) {
                this.SgrEditarVinculoContainerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSgrEditarVinculoContainerOperationCompleted);
            }
            // The method name string, not the C# call site, decides which operation's metadata and
            // SOAPAction header are used. A mismatch with the synchronous method's name breaks the
            // call at run time.
            this.InvokeAsync("SgrEditarVinculoContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrContainer,
                        cdProgramacao,
                        cdViag,
                        vlPesoTotal,
                        flReutilizado}, this.SgrEditarVinculoContainerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the generic completion into this operation's typed event. It does nothing if
        /// no handler is attached.
        /// </summary>
        private void OnSgrEditarVinculoContainerOperationCompleted(object arg) {
            if ((this.SgrEditarVinculoContainerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The same argument order (Results, Error, Cancelled, UserState) is used in every
                // completion handler in this class.
                this.SgrEditarVinculoContainerCompleted(this, new SgrEditarVinculoContainerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SgrLocalizaLacresContainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData SgrLocalizaLacresContainer(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdProgramacao, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdViag, string nrLacre) {
            // nrLacre is a plain string without IsNullable=true. When it is null, the serializer
            // leaves its element out entirely instead of sending a nil marker, unlike the
            // programme and trip codes before it.
            object[] results = this.Invoke("SgrLocalizaLacresContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrContainer,
                        cdProgramacao,
                        cdViag,
                        nrLacre});
            // The result is cast directly to sgrData, with no check on the array's length.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void SgrLocalizaLacresContainerAsync(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, System.Nullable<int> cdProgramacao, System.Nullable<int> cdViag, string nrLacre) {
            // Null userState: the completion event's UserState will be null for calls made through
            // this overload.
            this.SgrLocalizaLacresContainerAsync(chaveAcesso, cdpas, cdcliente, nrContainer, cdProgramacao, cdViag, nrLacre, null);
        }
        
        /// <remarks/>
        public void SgrLocalizaLacresContainerAsync(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, System.Nullable<int> cdProgramacao, System.Nullable<int> cdViag, string nrLacre, object userState) {
            // Each operation's callback field is checked and filled independently. Starting one
            // operation never creates another operation's delegate.
            if ((this.SgrLocalizaLacresContainerOperationCompleted == null)) {
                this.SgrLocalizaLacresContainerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSgrLocalizaLacresContainerOperationCompleted);
            }
            // Seven values are sent, in the order of the synchronous signature: access key, the
            // two integer codes, the container number, the two optional codes and then the seal
            // number.
            this.InvokeAsync("SgrLocalizaLacresContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrContainer,
                        cdProgramacao,
                        cdViag,
                        nrLacre}, this.SgrLocalizaLacresContainerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires the seal-lookup completion event once the reply or an error is available.
        /// </summary>
        private void OnSgrLocalizaLacresContainerOperationCompleted(object arg) {
            if ((this.SgrLocalizaLacresContainerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args object carries the whole Results array. Its typed accessor is what
                // exposes the sgrData.
                this.SgrLocalizaLacresContainerCompleted(this, new SgrLocalizaLacresContainerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SgrAdicionarLacresContainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData SgrAdicionarLacresContainer(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdProgramacao, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdViag, string nrLacre) {
            // Same parameter shape as the seal lookup, but with its own SOAP action. Only the name
            // string and the attribute above tell the two requests apart on the wire.
            object[] results = this.Invoke("SgrAdicionarLacresContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrContainer,
                        cdProgramacao,
                        cdViag,
                        nrLacre});
            // Unwraps the sgrData reply. Any fault from the service has already been thrown by
            // Invoke.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void SgrAdicionarLacresContainerAsync(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, System.Nullable<int> cdProgramacao, System.Nullable<int> cdViag, string nrLacre) {
            // Delegates to the long overload with null userState.
            this.SgrAdicionarLacresContainerAsync(chaveAcesso, cdpas, cdcliente, nrContainer, cdProgramacao, cdViag, nrLacre, null);
        }
        
        /// <remarks/>
        public void SgrAdicionarLacresContainerAsync(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, System.Nullable<int> cdProgramacao, System.Nullable<int> cdViag, string nrLacre, object userState) {
            // The delegate is created once and then reused for every later asynchronous call of
            // this operation.
            if ((this.SgrAdicionarLacresContainerOperationCompleted == null)) {
                this.SgrAdicionarLacresContainerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSgrAdicionarLacresContainerOperationCompleted);
            }
            // If nrLacre is null, the request carries no seal element at all, because this
            // parameter is not marked nullable on the synchronous method.
            this.InvokeAsync("SgrAdicionarLacresContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrContainer,
                        cdProgramacao,
                        cdViag,
                        nrLacre}, this.SgrAdicionarLacresContainerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion route for the seal-adding operation. The event is raised only if at least one
        /// handler is attached.
        /// </summary>
        private void OnSgrAdicionarLacresContainerOperationCompleted(object arg) {
            if ((this.SgrAdicionarLacresContainerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled is true only when the call was cancelled through the base class. Error
                // holds the exception if the request or deserialization failed.
                this.SgrAdicionarLacresContainerCompleted(this, new SgrAdicionarLacresContainerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SgrRemoverLacresContainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData SgrRemoverLacresContainer(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdProgramacao, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdViag, string nrLacre) {
            // The seal-removal request uses the same seven-value layout as adding and lookup.
            // Swapping two string arguments, such as nrContainer and nrLacre, still compiles but
            // sends the values under the wrong element names.
            object[] results = this.Invoke("SgrRemoverLacresContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrContainer,
                        cdProgramacao,
                        cdViag,
                        nrLacre});
            // Returns the service's sgrData for the removal request.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void SgrRemoverLacresContainerAsync(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, System.Nullable<int> cdProgramacao, System.Nullable<int> cdViag, string nrLacre) {
            // Forwards with a null userState.
            this.SgrRemoverLacresContainerAsync(chaveAcesso, cdpas, cdcliente, nrContainer, cdProgramacao, cdViag, nrLacre, null);
        }
        
        /// <remarks/>
        public void SgrRemoverLacresContainerAsync(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, System.Nullable<int> cdProgramacao, System.Nullable<int> cdViag, string nrLacre, object userState) {
            // Creates the callback on demand. Clients that only use the blocking method never
            // allocate it.
            if ((this.SgrRemoverLacresContainerOperationCompleted == null)) {
                this.SgrRemoverLacresContainerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSgrRemoverLacresContainerOperationCompleted);
            }
            // Passes the cached callback and the caller's userState. The base class hands both
            // back when the request ends.
            this.InvokeAsync("SgrRemoverLacresContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrContainer,
                        cdProgramacao,
                        cdViag,
                        nrLacre}, this.SgrRemoverLacresContainerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised on the captured context. Long-running work in a handler there can delay other
        /// completions posted to the same context.
        /// </summary>
        private void OnSgrRemoverLacresContainerOperationCompleted(object arg) {
            if ((this.SgrRemoverLacresContainerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the outcome in this operation's typed event args.
                this.SgrRemoverLacresContainerCompleted(this, new SgrRemoverLacresContainerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SgrRetornaNovoContainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData SgrRetornaNovoContainer(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdProgramacao, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdViag, bool flValidaAtivos) {
            // flValidaAtivos is a non-nullable bool, so an element is sent on every call. For
            // example, false is serialized as false rather than omitted, while null programme or
            // trip codes still go out as nil.
            object[] results = this.Invoke("SgrRetornaNovoContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrContainer,
                        cdProgramacao,
                        cdViag,
                        flValidaAtivos});
            // The first and only result element is returned as sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void SgrRetornaNovoContainerAsync(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, System.Nullable<int> cdProgramacao, System.Nullable<int> cdViag, bool flValidaAtivos) {
            // Null userState is supplied for callers that do not need to correlate completions.
            this.SgrRetornaNovoContainerAsync(chaveAcesso, cdpas, cdcliente, nrContainer, cdProgramacao, cdViag, flValidaAtivos, null);
        }
        
        /// <remarks/>
        public void SgrRetornaNovoContainerAsync(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, System.Nullable<int> cdProgramacao, System.Nullable<int> cdViag, bool flValidaAtivos, object userState) {
            // Follows the same cache-on-first-use rule as the other Async overloads.
            if ((this.SgrRetornaNovoContainerOperationCompleted == null)) {
                this.SgrRetornaNovoContainerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSgrRetornaNovoContainerOperationCompleted);
            }
            // The bool is boxed into the object array, and InvokeAsync serializes it from the
            // synchronous method's parameter type.
            this.InvokeAsync("SgrRetornaNovoContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrContainer,
                        cdProgramacao,
                        cdViag,
                        flValidaAtivos}, this.SgrRetornaNovoContainerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the event with the outcome of the request started by
        /// SgrRetornaNovoContainerAsync.
        /// </summary>
        private void OnSgrRetornaNovoContainerOperationCompleted(object arg) {
            if ((this.SgrRetornaNovoContainerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState in the args is the exact object passed to the Async call, or null from
                // the short overload.
                this.SgrRetornaNovoContainerCompleted(this, new SgrRetornaNovoContainerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarIsca", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarIsca(string chaveacesso, int cdpas, int cdcliente, int cdviag, sgrIsca[] iscas) {
            // The trip code here is a plain int, not nullable, so 0 is sent as 0. The iscas array
            // is serialized as one wrapper element with an sgrIsca child per entry. An empty array
            // gives an empty wrapper, while a null array leaves the element out.
            object[] results = this.Invoke("sgrAdicionarIsca", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviag,
                        iscas});
            // Returns the sgrData reply for the submitted array.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAdicionarIscaAsync(string chaveacesso, int cdpas, int cdcliente, int cdviag, sgrIsca[] iscas) {
            // The lower-case parameter names in this group become the XML element names in the
            // wrapped request. They must keep their exact casing to match what the service
            // expects.
            this.sgrAdicionarIscaAsync(chaveacesso, cdpas, cdcliente, cdviag, iscas, null);
        }
        
        /// <remarks/>
        public void sgrAdicionarIscaAsync(string chaveacesso, int cdpas, int cdcliente, int cdviag, sgrIsca[] iscas, object userState) {
            // This callback field and handler use the lower-case operation name. The field,
            // handler and Invoke string all follow the C# method name as written.
            if ((this.sgrAdicionarIscaOperationCompleted == null)) {
                this.sgrAdicionarIscaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarIscaOperationCompleted);
            }
            // The array is passed by reference inside the object array. Changing its contents
            // after this call, while the request is still being serialized, could alter what is
            // sent.
            this.InvokeAsync("sgrAdicionarIsca", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviag,
                        iscas}, this.sgrAdicionarIscaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the array-submitting operation. It does nothing without
        /// subscribers.
        /// </summary>
        private void OnsgrAdicionarIscaOperationCompleted(object arg) {
            if ((this.sgrAdicionarIscaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed args that expose this call's sgrData reply.
                this.sgrAdicionarIscaCompleted(this, new sgrAdicionarIscaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarVeiculoV8", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarVeiculoV8(string chaveacesso, int cdpas, int cdcliente, CadastroVeiculoCompleto objCadastroVeiculoCompleto) {
            // The whole vehicle object is sent as a single element. The serializer walks its
            // public members, so a null object leaves the element out, because no IsNullable flag
            // is set on it.
            object[] results = this.Invoke("sgrGerarVeiculoV8", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        objCadastroVeiculoCompleto});
            // The reply is cast straight to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrGerarVeiculoV8Async(string chaveacesso, int cdpas, int cdcliente, CadastroVeiculoCompleto objCadastroVeiculoCompleto) {
            // Forwards with null userState.
            this.sgrGerarVeiculoV8Async(chaveacesso, cdpas, cdcliente, objCadastroVeiculoCompleto, null);
        }
        
        /// <remarks/>
        public void sgrGerarVeiculoV8Async(string chaveacesso, int cdpas, int cdcliente, CadastroVeiculoCompleto objCadastroVeiculoCompleto, object userState) {
            // Lazily creates this operation's callback and keeps it for reuse.
            if ((this.sgrGerarVeiculoV8OperationCompleted == null)) {
                this.sgrGerarVeiculoV8OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarVeiculoV8OperationCompleted);
            }
            // The four values follow the synchronous signature. The object is serialized from its
            // state at the time the request is written.
            this.InvokeAsync("sgrGerarVeiculoV8", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        objCadastroVeiculoCompleto}, this.sgrGerarVeiculoV8OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the vehicle-generation event when the request ends, whether it succeeded or not.
        /// </summary>
        private void OnsgrGerarVeiculoV8OperationCompleted(object arg) {
            if ((this.sgrGerarVeiculoV8Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results, Error, Cancelled and UserState into the operation's typed args.
                this.sgrGerarVeiculoV8Completed(this, new sgrGerarVeiculoV8CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarVeiculoRapidoCompV5", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarVeiculoRapidoCompV5(string chaveacesso, int cdpas, int cdcliente, CadastroVeiculo objCadastroVeicRapido) {
            // Sends a CadastroVeiculo, a different type from the one in the previous operation.
            // Passing the wrong model type is caught at compile time by this signature.
            object[] results = this.Invoke("sgrAdicionarVeiculoRapidoCompV5", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        objCadastroVeicRapido});
            // Returns element zero of the reply as sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompV5Async(string chaveacesso, int cdpas, int cdcliente, CadastroVeiculo objCadastroVeicRapido) {
            // Supplies a null userState to the full overload.
            this.sgrAdicionarVeiculoRapidoCompV5Async(chaveacesso, cdpas, cdcliente, objCadastroVeicRapido, null);
        }
        
        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompV5Async(string chaveacesso, int cdpas, int cdcliente, CadastroVeiculo objCadastroVeicRapido, object userState) {
            // Checked on each call and filled only the first time an async call reaches this line.
            if ((this.sgrAdicionarVeiculoRapidoCompV5OperationCompleted == null)) {
                this.sgrAdicionarVeiculoRapidoCompV5OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarVeiculoRapidoCompV5OperationCompleted);
            }
            // Hands the vehicle object, the cached callback and the userState to InvokeAsync.
            this.InvokeAsync("sgrAdicionarVeiculoRapidoCompV5", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        objCadastroVeicRapido}, this.sgrAdicionarVeiculoRapidoCompV5OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion route for the quick vehicle registration. It fires only when a handler is
        /// attached.
        /// </summary>
        private void OnsgrAdicionarVeiculoRapidoCompV5OperationCompleted(object arg) {
            if ((this.sgrAdicionarVeiculoRapidoCompV5Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args give handlers access to the sgrData returned by this operation.
                this.sgrAdicionarVeiculoRapidoCompV5Completed(this, new sgrAdicionarVeiculoRapidoCompV5CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrSalvaRotaModelo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrSalvaRotaModelo(string chaveAcesso, int cdpas, int cdcliente, RotaModelo rotaModelo) {
            // Sends one RotaModelo object alongside the access key and the two integer codes. The
            // parameter name rotaModelo becomes the request's element name.
            object[] results = this.Invoke("sgrSalvaRotaModelo", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        rotaModelo});
            // The service's answer to the save request comes back as sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrSalvaRotaModeloAsync(string chaveAcesso, int cdpas, int cdcliente, RotaModelo rotaModelo) {
            // Short overload: null userState.
            this.sgrSalvaRotaModeloAsync(chaveAcesso, cdpas, cdcliente, rotaModelo, null);
        }
        
        /// <remarks/>
        public void sgrSalvaRotaModeloAsync(string chaveAcesso, int cdpas, int cdcliente, RotaModelo rotaModelo, object userState) {
            // Creates and caches the callback the first time this async save is used.
            if ((this.sgrSalvaRotaModeloOperationCompleted == null)) {
                this.sgrSalvaRotaModeloOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrSalvaRotaModeloOperationCompleted);
            }
            // The argument order must match sgrSalvaRotaModelo's signature, because InvokeAsync
            // serializes using that method's metadata.
            this.InvokeAsync("sgrSalvaRotaModelo", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        rotaModelo}, this.sgrSalvaRotaModeloOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the save event when the asynchronous request completes.
        /// </summary>
        private void OnsgrSalvaRotaModeloOperationCompleted(object arg) {
            if ((this.sgrSalvaRotaModeloCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed args from the base-class outcome.
                this.sgrSalvaRotaModeloCompleted(this, new sgrSalvaRotaModeloCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRetornaRotasModelo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRetornaRotasModelo(string chaveAcesso, int cdpas, int cdcliente) {
            // Only the access key and the two integer codes are sent; the request has no other
            // filter. Whatever the reply contains is decided by the service, and it is returned as
            // one sgrData.
            object[] results = this.Invoke("sgrRetornaRotasModelo", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente});
            // Casts the first reply element to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRetornaRotasModeloAsync(string chaveAcesso, int cdpas, int cdcliente) {
            // Forwards with null userState.
            this.sgrRetornaRotasModeloAsync(chaveAcesso, cdpas, cdcliente, null);
        }
        
        /// <remarks/>
        public void sgrRetornaRotasModeloAsync(string chaveAcesso, int cdpas, int cdcliente, object userState) {
            // Lazy, one-time creation of this operation's callback delegate.
            if ((this.sgrRetornaRotasModeloOperationCompleted == null)) {
                this.sgrRetornaRotasModeloOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRetornaRotasModeloOperationCompleted);
            }
            // Three values are sent, matching the synchronous method's three parameters in order.
            this.InvokeAsync("sgrRetornaRotasModelo", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente}, this.sgrRetornaRotasModeloOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires the event for the model-route query once it has finished.
        /// </summary>
        private void OnsgrRetornaRotasModeloOperationCompleted(object arg) {
            if ((this.sgrRetornaRotasModeloCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results and status through to the typed event args.
                this.sgrRetornaRotasModeloCompleted(this, new sgrRetornaRotasModeloCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRetornaPontosRota", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRetornaPontosRota(string chaveAcesso, int cdpas, int cdcliente, Rota rota) {
            // Sends a Rota object as the fourth value. Its public members are serialized into the
            // request element named rota.
            object[] results = this.Invoke("sgrRetornaPontosRota", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        rota});
            // Returns the sgrData reply for the route-points query.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRetornaPontosRotaAsync(string chaveAcesso, int cdpas, int cdcliente, Rota rota) {
            // Null userState is passed on to the full overload.
            this.sgrRetornaPontosRotaAsync(chaveAcesso, cdpas, cdcliente, rota, null);
        }
        
        /// <remarks/>
        public void sgrRetornaPontosRotaAsync(string chaveAcesso, int cdpas, int cdcliente, Rota rota, object userState) {
            // Creates the callback once and reuses it on later asynchronous calls.
            if ((this.sgrRetornaPontosRotaOperationCompleted == null)) {
                this.sgrRetornaPontosRotaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRetornaPontosRotaOperationCompleted);
            }
            // The route object and the cached callback go to InvokeAsync together with the
            // caller's userState.
            this.InvokeAsync("sgrRetornaPontosRota", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        rota}, this.sgrRetornaPontosRotaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the route-points completion event for any subscribed handlers.
        /// </summary>
        private void OnsgrRetornaPontosRotaOperationCompleted(object arg) {
            if ((this.sgrRetornaPontosRotaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds this operation's typed event args, which carry the Results array and
                // status flags.
                this.sgrRetornaPontosRotaCompleted(this, new sgrRetornaPontosRotaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarRota", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarRota(string chaveAcesso, int cdpas, int cdcliente, int cdViagem, Rota rota) {
            // Unlike the route-points query, this request adds a non-nullable trip code (cdViagem)
            // before the route. It goes as five values in that order, and a trip code of 0 is sent
            // as 0.
            object[] results = this.Invoke("sgrGerarRota", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cdViagem,
                        rota});
            // Invoke has already thrown on any SOAP fault, so reaching this line means the reply
            // deserialized. Its first element is returned as sgrData.
            return ((sgrData)(results[0]));
        }
    }
}
