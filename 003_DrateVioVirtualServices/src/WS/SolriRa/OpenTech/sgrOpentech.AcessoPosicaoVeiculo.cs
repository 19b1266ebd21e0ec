/*
 * Client-side SOAP calls for remote operations that add vehicles, list access rights and document
 * types, check access, and report delivery and vehicle positions. Each operation follows one
 * pattern. A blocking method packs its arguments into an object array and passes it, with the
 * operation name, to Invoke, then casts the first result to sgrData. A short async overload
 * forwards to a full overload with a null userState; the full overload creates the operation's
 * SendOrPostCallback field on first use and calls InvokeAsync, and a private handler turns the
 * outcome into typed event args for the operation's Completed event. The name string, the
 * attribute on the blocking method and the array order must agree for a call to be serialized as
 * declared.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarVeiculoRapidoComp", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarVeiculoRapidoComp(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, string nrFrota, int[] acessorios) {
            // Invoke finds this proxy's method by the given name and reads its
            // SoapDocumentMethodAttribute, so the string must stay equal to the method name. The
            // array is paired with the declared parameters by position, so its fifteen entries
            // must keep the signature's order. With Literal use and Wrapped style, each value
            // becomes a child element of one request element in the request namespace. The call
            // blocks until the response arrives and throws on a SOAP fault or a transport failure,
            // so the cast below is never reached in those cases.
            object[] results = this.Invoke("sgrAdicionarVeiculoRapidoComp", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        nrFrota,
                        acessorios});
            // Invoke returns the return value first, followed by any out parameters; this
            // operation has none, so results holds one entry. The cast of a null entry yields null
            // instead of throwing, so callers should be ready for a null sgrData when the response
            // carries no value.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, string nrFrota, int[] acessorios) {
            // With a null userState the completion event reports a null UserState, so callers who
            // start several of these calls at once cannot tell the results apart; the overload
            // below lets each call carry its own tag.
            this.sgrAdicionarVeiculoRapidoCompAsync(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpVeic, cdCor, nrAnoFab, cdTipoCar, cdCidLicencia, nrPlaca, cdEmpRastrea, cdEnderRastr, nrFrota, acessorios, null);
        }
        
        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, string nrFrota, int[] acessorios, object userState) {
            // The callback field is shared by all async calls of this operation on this instance:
            // it is built on the first call and reused afterwards, so every completion goes
            // through the same handler.
            if ((this.sgrAdicionarVeiculoRapidoCompOperationCompleted == null)) {
                // InvokeAsync posts this callback through the synchronization context captured
                // when the call starts, so a call started on a UI thread completes on that thread.
                this.sgrAdicionarVeiculoRapidoCompOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarVeiculoRapidoCompOperationCompleted);
            }
            // Same operation name and argument order as the blocking method, because InvokeAsync
            // resolves the SOAP metadata from the attributed method with this name; this overload
            // carries no attribute of its own. It returns at once, and the outcome, including any
            // error, reaches only the callback, never the caller. userState comes back in the
            // event args and is also the key that CancelAsync takes.
            this.InvokeAsync("sgrAdicionarVeiculoRapidoComp", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        nrFrota,
                        acessorios}, this.sgrAdicionarVeiculoRapidoCompOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the request finishes, fails or is cancelled. arg is the
        /// InvokeCompletedEventArgs the base class built, which is why the cast holds; its Results,
        /// Error, Cancelled and UserState are passed unchanged into the operation-specific event
        /// args.
        /// </summary>
        private void OnsgrAdicionarVeiculoRapidoCompOperationCompleted(object arg) {
            // With no subscriber the result and any error are dropped silently, so handlers must
            // be attached before the call is started.
            if ((this.sgrAdicionarVeiculoRapidoCompCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAdicionarVeiculoRapidoCompCompleted(this, new sgrAdicionarVeiculoRapidoCompCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarVeiculoRapidoCompV2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarVeiculoRapidoCompV2(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, string nrFrota, string flVinculo, int[] acessorios) {
            // Same shape as sgrAdicionarVeiculoRapidoComp with flVinculo inserted just before
            // acessorios, giving sixteen entries. Because nrFrota and flVinculo are both strings,
            // swapping them here would still compile but would send each value under the other's
            // element name.
            object[] results = this.Invoke("sgrAdicionarVeiculoRapidoCompV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        nrFrota,
                        flVinculo,
                        acessorios});
            // One entry, the return value; there are no out parameters. A null result casts to
            // null.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompV2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, string nrFrota, string flVinculo, int[] acessorios) {
            // Forwards with a null userState, so completions of overlapping V2 calls cannot be
            // told apart by state.
            this.sgrAdicionarVeiculoRapidoCompV2Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpVeic, cdCor, nrAnoFab, cdTipoCar, cdCidLicencia, nrPlaca, cdEmpRastrea, cdEnderRastr, nrFrota, flVinculo, acessorios, null);
        }
        
        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompV2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, string nrFrota, string flVinculo, int[] acessorios, object userState) {
            // Lazily creates the V2 callback once per instance; later V2 calls reuse it.
            if ((this.sgrAdicionarVeiculoRapidoCompV2OperationCompleted == null)) {
                this.sgrAdicionarVeiculoRapidoCompV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarVeiculoRapidoCompV2OperationCompleted);
            }
            // Sixteen arguments in the same order as the blocking V2 call; InvokeAsync takes its
            // serialization rules from that attributed method, so the two lists must be changed
            // together.
            this.InvokeAsync("sgrAdicionarVeiculoRapidoCompV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        nrFrota,
                        flVinculo,
                        acessorios}, this.sgrAdicionarVeiculoRapidoCompV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for V2 calls, run on the context captured at the start of the call.
        /// </summary>
        private void OnsgrAdicionarVeiculoRapidoCompV2OperationCompleted(object arg) {
            // Skips the event entirely when nothing is subscribed, discarding both result and
            // error.
            if ((this.sgrAdicionarVeiculoRapidoCompV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAdicionarVeiculoRapidoCompV2Completed(this, new sgrAdicionarVeiculoRapidoCompV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarVeiculoRapidoCompV3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarVeiculoRapidoCompV3(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string nrFrota, string flVinculo, int[] acessorios) {
            // Eighteen entries: the V2 list with cdEmpRastrea2 and cdEnderRastr2 placed right
            // after cdEnderRastr and before nrFrota. Each int and string pair travels as two
            // separate elements, and nothing here checks that the second pair is filled when the
            // first one is.
            object[] results = this.Invoke("sgrAdicionarVeiculoRapidoCompV3", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        cdEmpRastrea2,
                        cdEnderRastr2,
                        nrFrota,
                        flVinculo,
                        acessorios});
            // Single return value cast to sgrData; a fault would already have thrown inside
            // Invoke.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompV3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string nrFrota, string flVinculo, int[] acessorios) {
            // Convenience overload that passes a null userState to the full V3 overload.
            this.sgrAdicionarVeiculoRapidoCompV3Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpVeic, cdCor, nrAnoFab, cdTipoCar, cdCidLicencia, nrPlaca, cdEmpRastrea, cdEnderRastr, cdEmpRastrea2, cdEnderRastr2, nrFrota, flVinculo, acessorios, null);
        }
        
        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompV3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string nrFrota, string flVinculo, int[] acessorios, object userState) {
            // The V3 callback field is built on the first V3 async call and kept for the lifetime
            // of the instance.
            if ((this.sgrAdicionarVeiculoRapidoCompV3OperationCompleted == null)) {
                this.sgrAdicionarVeiculoRapidoCompV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarVeiculoRapidoCompV3OperationCompleted);
            }
            // Argument order mirrors the blocking V3 call exactly, with the second int and string
            // pair after the first, because the serializer pairs values with that method's
            // parameters by position.
            this.InvokeAsync("sgrAdicionarVeiculoRapidoCompV3", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        cdEmpRastrea2,
                        cdEnderRastr2,
                        nrFrota,
                        flVinculo,
                        acessorios}, this.sgrAdicionarVeiculoRapidoCompV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the base class's completion data for V3 calls and forwards it as typed event
        /// args.
        /// </summary>
        private void OnsgrAdicionarVeiculoRapidoCompV3OperationCompleted(object arg) {
            if ((this.sgrAdicionarVeiculoRapidoCompV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raised event carries the error and cancellation flag as well as the result,
                // so handlers should check Error and Cancelled before reading any result.
                this.sgrAdicionarVeiculoRapidoCompV3Completed(this, new sgrAdicionarVeiculoRapidoCompV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarVeiculoRapidoCompV4", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarVeiculoRapidoCompV4(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string nrFrota, string flVinculo, decimal vlCapPallets, decimal vlTara, decimal vlCapVol, decimal vlCapPeso, int[] acessorios) {
            // Twenty-two entries: the V3 list plus vlCapPallets, vlTara, vlCapVol and vlCapPeso
            // between flVinculo and acessorios. The decimals are written by XmlSerializer in
            // invariant form, so 12.5 goes out as 12.5 even where the local culture uses a decimal
            // comma. The four decimals are adjacent and share one type, so any reordering among
            // them compiles unnoticed.
            object[] results = this.Invoke("sgrAdicionarVeiculoRapidoCompV4", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        cdEmpRastrea2,
                        cdEnderRastr2,
                        nrFrota,
                        flVinculo,
                        vlCapPallets,
                        vlTara,
                        vlCapVol,
                        vlCapPeso,
                        acessorios});
            // Only the return value comes back; the cast gives null when the response has none.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompV4Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string nrFrota, string flVinculo, decimal vlCapPallets, decimal vlTara, decimal vlCapVol, decimal vlCapPeso, int[] acessorios) {
            // Forwards all twenty-two arguments unchanged plus a null userState.
            this.sgrAdicionarVeiculoRapidoCompV4Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpVeic, cdCor, nrAnoFab, cdTipoCar, cdCidLicencia, nrPlaca, cdEmpRastrea, cdEnderRastr, cdEmpRastrea2, cdEnderRastr2, nrFrota, flVinculo, vlCapPallets, vlTara, vlCapVol, vlCapPeso, acessorios, null);
        }
        
        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoCompV4Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string nrFrota, string flVinculo, decimal vlCapPallets, decimal vlTara, decimal vlCapVol, decimal vlCapPeso, int[] acessorios, object userState) {
            // The V4 callback delegate is created once per instance on first use.
            if ((this.sgrAdicionarVeiculoRapidoCompV4OperationCompleted == null)) {
                this.sgrAdicionarVeiculoRapidoCompV4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarVeiculoRapidoCompV4OperationCompleted);
            }
            // Same twenty-two values, in the same order, as the blocking V4 call; a mismatch would
            // serialize values under the wrong element names without a compile error wherever the
            // neighbouring types match.
            this.InvokeAsync("sgrAdicionarVeiculoRapidoCompV4", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        cdTipoCar,
                        cdCidLicencia,
                        nrPlaca,
                        cdEmpRastrea,
                        cdEnderRastr,
                        cdEmpRastrea2,
                        cdEnderRastr2,
                        nrFrota,
                        flVinculo,
                        vlCapPallets,
                        vlTara,
                        vlCapVol,
                        vlCapPeso,
                        acessorios}, this.sgrAdicionarVeiculoRapidoCompV4OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for V4 calls; arg is always the base class's
        /// InvokeCompletedEventArgs.
        /// </summary>
        private void OnsgrAdicionarVeiculoRapidoCompV4OperationCompleted(object arg) {
            if ((this.sgrAdicionarVeiculoRapidoCompV4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through to the V4 event args
                // without inspection.
                this.sgrAdicionarVeiculoRapidoCompV4Completed(this, new sgrAdicionarVeiculoRapidoCompV4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaDireitosAcesso", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaDireitosAcesso(string chaveacesso, string cdsistema) {
            // Two string entries, chaveacesso then cdsistema. Their order matters as much as in
            // the longer calls, since both are strings and the serializer pairs values with
            // parameters by position.
            object[] results = this.Invoke("sgrListaDireitosAcesso", new object[] {
                        chaveacesso,
                        cdsistema});
            // The single returned value is cast to sgrData; no other data comes back from this
            // call.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrListaDireitosAcessoAsync(string chaveacesso, string cdsistema) {
            // Starts the call with no userState, so the completion cannot be matched to a caller
            // tag.
            this.sgrListaDireitosAcessoAsync(chaveacesso, cdsistema, null);
        }
        
        /// <remarks/>
        public void sgrListaDireitosAcessoAsync(string chaveacesso, string cdsistema, object userState) {
            // Builds the access-rights callback on first use and reuses it on later calls.
            if ((this.sgrListaDireitosAcessoOperationCompleted == null)) {
                this.sgrListaDireitosAcessoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaDireitosAcessoOperationCompleted);
            }
            // Non-blocking form of the two-argument call; it returns before any response is
            // received, and errors surface only through the Completed event.
            this.InvokeAsync("sgrListaDireitosAcesso", new object[] {
                        chaveacesso,
                        cdsistema}, this.sgrListaDireitosAcessoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class's completion data into the access-rights event args.
        /// </summary>
        private void OnsgrListaDireitosAcessoOperationCompleted(object arg) {
            if ((this.sgrListaDireitosAcessoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only when a handler is attached; otherwise the outcome is lost.
                this.sgrListaDireitosAcessoCompleted(this, new sgrListaDireitosAcessoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrValidaAcesso", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrValidaAcesso(string chaveacesso, string codigoAPL) {
            // Two string entries, chaveacesso then codigoAPL, sent in that order.
            object[] results = this.Invoke("sgrValidaAcesso", new object[] {
                        chaveacesso,
                        codigoAPL});
            // Unless the reply is a SOAP fault, Invoke does not throw, so whatever outcome the
            // response reports has to be read from the returned sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrValidaAcessoAsync(string chaveacesso, string codigoAPL) {
            // Null userState forwarded to the full overload.
            this.sgrValidaAcessoAsync(chaveacesso, codigoAPL, null);
        }
        
        /// <remarks/>
        public void sgrValidaAcessoAsync(string chaveacesso, string codigoAPL, object userState) {
            // One callback per instance for this operation, created lazily on the first async
            // call.
            if ((this.sgrValidaAcessoOperationCompleted == null)) {
                this.sgrValidaAcessoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrValidaAcessoOperationCompleted);
            }
            // Same operation name and argument order as the blocking call; the base class looks up
            // the attributed method by that name.
            this.InvokeAsync("sgrValidaAcesso", new object[] {
                        chaveacesso,
                        codigoAPL}, this.sgrValidaAcessoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the access check; it runs on the context captured when
        /// InvokeAsync was called.
        /// </summary>
        private void OnsgrValidaAcessoOperationCompleted(object arg) {
            if ((this.sgrValidaAcessoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers must check Error and Cancelled first, because both are carried
                // alongside the result.
                this.sgrValidaAcessoCompleted(this, new sgrValidaAcessoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaTipoDocumento", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaTipoDocumento(string chaveacesso) {
            // A single entry, chaveacesso; the array form is still required because Invoke always
            // takes the parameters as an object array.
            object[] results = this.Invoke("sgrListaTipoDocumento", new object[] {
                        chaveacesso});
            // One result entry, cast to sgrData, null if the response has no value.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrListaTipoDocumentoAsync(string chaveacesso) {
            // Forwards with a null userState.
            this.sgrListaTipoDocumentoAsync(chaveacesso, null);
        }
        
        /// <remarks/>
        public void sgrListaTipoDocumentoAsync(string chaveacesso, object userState) {
            // Creates the document-type callback once and keeps it for later calls.
            if ((this.sgrListaTipoDocumentoOperationCompleted == null)) {
                this.sgrListaTipoDocumentoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaTipoDocumentoOperationCompleted);
            }
            // One-element argument array, as in the blocking call; completion arrives through the
            // callback only.
            this.InvokeAsync("sgrListaTipoDocumento", new object[] {
                        chaveacesso}, this.sgrListaTipoDocumentoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the base class's completion data in the document-type event args.
        /// </summary>
        private void OnsgrListaTipoDocumentoOperationCompleted(object arg) {
            if ((this.sgrListaTipoDocumentoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Skipped when no handler is attached, so results and errors of unobserved calls
                // vanish.
                this.sgrListaTipoDocumentoCompleted(this, new sgrListaTipoDocumentoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRetornaPosEntrega", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRetornaPosEntrega(string chaveacesso, int AE, string nrDocumento, string nrCNPJ, int cdCli, string nrContCarga) {
            // Six entries whose types run string, int, string, string, int, string. Swapping
            // nrDocumento, nrCNPJ or nrContCarga with one another compiles unnoticed because all
            // three are strings, yet each value would then be sent under another parameter's
            // element.
            object[] results = this.Invoke("sgrRetornaPosEntrega", new object[] {
                        chaveacesso,
                        AE,
                        nrDocumento,
                        nrCNPJ,
                        cdCli,
                        nrContCarga});
            // Cast of the single return value; Invoke has already thrown on any fault.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRetornaPosEntregaAsync(string chaveacesso, int AE, string nrDocumento, string nrCNPJ, int cdCli, string nrContCarga) {
            // Passes a null userState to the full overload.
            this.sgrRetornaPosEntregaAsync(chaveacesso, AE, nrDocumento, nrCNPJ, cdCli, nrContCarga, null);
        }
        
        /// <remarks/>
        public void sgrRetornaPosEntregaAsync(string chaveacesso, int AE, string nrDocumento, string nrCNPJ, int cdCli, string nrContCarga, object userState) {
            // Lazily created callback for delivery-position calls, shared by all of them on this
            // instance.
            if ((this.sgrRetornaPosEntregaOperationCompleted == null)) {
                this.sgrRetornaPosEntregaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRetornaPosEntregaOperationCompleted);
            }
            // Same six arguments in the same order as the blocking call.
            this.InvokeAsync("sgrRetornaPosEntrega", new object[] {
                        chaveacesso,
                        AE,
                        nrDocumento,
                        nrCNPJ,
                        cdCli,
                        nrContCarga}, this.sgrRetornaPosEntregaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for delivery-position calls.
        /// </summary>
        private void OnsgrRetornaPosEntregaOperationCompleted(object arg) {
            if ((this.sgrRetornaPosEntregaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards result, error, cancellation flag and userState to subscribers of the
                // delivery-position event.
                this.sgrRetornaPosEntregaCompleted(this, new sgrRetornaPosEntregaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelPosVeic", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelPosVeic(string chaveacesso, int cdpas, int cdcliente, bool Cidade, bool PtoApoio, bool PtoRef, string ControleCarga, int[] Cavalo, int[] Carreta1, string[] Frota) {
            // Ten entries: three ints and strings, three bools, one string, then two int arrays
            // and a string array. XmlSerializer writes each array as a wrapper element with one
            // child per item, so the lists are sent whole, with no paging or size limit applied on
            // this side.
            object[] results = this.Invoke("sgrRelPosVeic", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        Cidade,
                        PtoApoio,
                        PtoRef,
                        ControleCarga,
                        Cavalo,
                        Carreta1,
                        Frota});
            // Single return value, cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelPosVeicAsync(string chaveacesso, int cdpas, int cdcliente, bool Cidade, bool PtoApoio, bool PtoRef, string ControleCarga, int[] Cavalo, int[] Carreta1, string[] Frota) {
            // Null userState forwarded with the ten arguments.
            this.sgrRelPosVeicAsync(chaveacesso, cdpas, cdcliente, Cidade, PtoApoio, PtoRef, ControleCarga, Cavalo, Carreta1, Frota, null);
        }
        
        /// <remarks/>
        public void sgrRelPosVeicAsync(string chaveacesso, int cdpas, int cdcliente, bool Cidade, bool PtoApoio, bool PtoRef, string ControleCarga, int[] Cavalo, int[] Carreta1, string[] Frota, object userState) {
            // The callback for this report is built on the first async request and reused after.
            if ((this.sgrRelPosVeicOperationCompleted == null)) {
                this.sgrRelPosVeicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelPosVeicOperationCompleted);
            }
            // Argument order matches the blocking call; Cavalo and Carreta1 are both int arrays,
            // so exchanging them would still compile.
            this.InvokeAsync("sgrRelPosVeic", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        Cidade,
                        PtoApoio,
                        PtoRef,
                        ControleCarga,
                        Cavalo,
                        Carreta1,
                        Frota}, this.sgrRelPosVeicOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the position report keyed by int arrays.
        /// </summary>
        private void OnsgrRelPosVeicOperationCompleted(object arg) {
            if ((this.sgrRelPosVeicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args are built from the base class's completion data and raised
                // to subscribers only.
                this.sgrRelPosVeicCompleted(this, new sgrRelPosVeicCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelPosicaoVeiculo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelPosicaoVeiculo(string chaveacesso, int cdpas, int cdcliente, bool Cidade, bool PtoApoio, bool PtoRef, string ControleCarga, sgrVeiculo[] Cavalo, sgrVeiculo[] Carreta, string[] Frota, int cdtransp) {
            // Eleven entries. Unlike sgrRelPosVeic, Cavalo and Carreta here are sgrVeiculo arrays,
            // serialized through that type's XML mapping, and cdtransp is appended last.
            object[] results = this.Invoke("sgrRelPosicaoVeiculo", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        Cidade,
                        PtoApoio,
                        PtoRef,
                        ControleCarga,
                        Cavalo,
                        Carreta,
                        Frota,
                        cdtransp});
            // Returns the single result cast to sgrData, null when the response has no value.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelPosicaoVeiculoAsync(string chaveacesso, int cdpas, int cdcliente, bool Cidade, bool PtoApoio, bool PtoRef, string ControleCarga, sgrVeiculo[] Cavalo, sgrVeiculo[] Carreta, string[] Frota, int cdtransp) {
            // Forwards to the full overload with userState null.
            this.sgrRelPosicaoVeiculoAsync(chaveacesso, cdpas, cdcliente, Cidade, PtoApoio, PtoRef, ControleCarga, Cavalo, Carreta, Frota, cdtransp, null);
        }
        
        /// <remarks/>
        public void sgrRelPosicaoVeiculoAsync(string chaveacesso, int cdpas, int cdcliente, bool Cidade, bool PtoApoio, bool PtoRef, string ControleCarga, sgrVeiculo[] Cavalo, sgrVeiculo[] Carreta, string[] Frota, int cdtransp, object userState) {
            // Creates this report's callback once per instance.
            if ((this.sgrRelPosicaoVeiculoOperationCompleted == null)) {
                this.sgrRelPosicaoVeiculoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelPosicaoVeiculoOperationCompleted);
            }
            // Same eleven values in the same order as the blocking call.
            this.InvokeAsync("sgrRelPosicaoVeiculo", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        Cidade,
                        PtoApoio,
                        PtoRef,
                        ControleCarga,
                        Cavalo,
                        Carreta,
                        Frota,
                        cdtransp}, this.sgrRelPosicaoVeiculoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for sgrRelPosicaoVeiculo, run on the context captured at the start of
        /// the call.
        /// </summary>
        private void OnsgrRelPosicaoVeiculoOperationCompleted(object arg) {
            if ((this.sgrRelPosicaoVeiculoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only with a subscriber; Error must be checked before any result is read.
                this.sgrRelPosicaoVeiculoCompleted(this, new sgrRelPosicaoVeiculoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelPosicaoVeiculoV2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelPosicaoVeiculoV2(string chaveacesso, int cdpas, int cdcliente, bool Cidade, bool PtoApoio, bool PtoRef, string ControleCarga, sgrVeiculo[] Cavalo, sgrVeiculo[] Carreta, string[] Frota, int cdtransp, string dtInicial, string dtFinal) {
            // Thirteen entries: the sgrRelPosicaoVeiculo list followed by dtInicial and dtFinal.
            // The two dates are plain strings, so this client neither parses nor formats them, and
            // they travel exactly as given; any format they must follow is not enforced here.
            object[] results = this.Invoke("sgrRelPosicaoVeiculoV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        Cidade,
                        PtoApoio,
                        PtoRef,
                        ControleCarga,
                        Cavalo,
                        Carreta,
                        Frota,
                        cdtransp,
                        dtInicial,
                        dtFinal});
            // Single return value cast to sgrData; faults already threw inside Invoke.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelPosicaoVeiculoV2Async(string chaveacesso, int cdpas, int cdcliente, bool Cidade, bool PtoApoio, bool PtoRef, string ControleCarga, sgrVeiculo[] Cavalo, sgrVeiculo[] Carreta, string[] Frota, int cdtransp, string dtInicial, string dtFinal) {
            // Null userState forwarded together with all thirteen arguments.
            this.sgrRelPosicaoVeiculoV2Async(chaveacesso, cdpas, cdcliente, Cidade, PtoApoio, PtoRef, ControleCarga, Cavalo, Carreta, Frota, cdtransp, dtInicial, dtFinal, null);
        }
        
        /// <remarks/>
        public void sgrRelPosicaoVeiculoV2Async(string chaveacesso, int cdpas, int cdcliente, bool Cidade, bool PtoApoio, bool PtoRef, string ControleCarga, sgrVeiculo[] Cavalo, sgrVeiculo[] Carreta, string[] Frota, int cdtransp, string dtInicial, string dtFinal, object userState) {
            // Lazily builds the V2 report callback, reused by every later V2 request on this
            // instance.
            if ((this.sgrRelPosicaoVeiculoV2OperationCompleted == null)) {
                this.sgrRelPosicaoVeiculoV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelPosicaoVeiculoV2OperationCompleted);
            }
            // Thirteen values in the same order as the blocking V2 call; dtInicial and dtFinal are
            // both strings, so reversing them would compile without complaint.
            this.InvokeAsync("sgrRelPosicaoVeiculoV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        Cidade,
                        PtoApoio,
                        PtoRef,
                        ControleCarga,
                        Cavalo,
                        Carreta,
                        Frota,
                        cdtransp,
                        dtInicial,
                        dtFinal}, this.sgrRelPosicaoVeiculoV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the V2 position report.
        /// </summary>
        private void OnsgrRelPosicaoVeiculoV2OperationCompleted(object arg) {
            if ((this.sgrRelPosicaoVeiculoV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the base class's completion data to the V2 event args, raising the event
                // only when a handler is attached.
                this.sgrRelPosicaoVeiculoV2Completed(this, new sgrRelPosicaoVeiculoV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

}
