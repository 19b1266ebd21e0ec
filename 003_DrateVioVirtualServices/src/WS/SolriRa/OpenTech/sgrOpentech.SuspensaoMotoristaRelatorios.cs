/*
 * Exposes a set of remote SOAP operations as methods of a SoapHttpClientProtocol-derived client,
 * most offered as a blocking call plus an event-based asynchronous pair. A blocking call packs its
 * arguments into an object array in parameter order, hands it to Invoke together with the
 * operation name, and casts the first returned element to sgrData. An asynchronous call lazily
 * builds one SendOrPostCallback per operation, keeps it in a field for reuse, and passes it with
 * the arguments and the caller's state token to InvokeAsync. When the request ends, the base class
 * calls that callback, which wraps the generic completion arguments in an operation-specific args
 * type and raises the matching Completed event only if it has subscribers.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void sgrAlterarControleTemperaturaAsync(string chaveacesso, int cdpas, int cdcliente, int cdviag, System.Nullable<System.DateTime> dtiniTemp, System.Nullable<System.DateTime> dtfimTemp, System.Nullable<int> cdTpSensor1, System.Nullable<int> cdTpSensor2, System.Nullable<int> cdTpSensor3, System.Nullable<int> cdTpSensor4, System.Nullable<int> cdTpSensor5, object userState) {
            // The callback field stays null until the first asynchronous call and is then reused
            // by every later call, so one delegate is allocated per client instance rather than
            // per request; it must point at the handler of this same operation, or results would
            // be raised on the wrong event.
            if ((this.sgrAlterarControleTemperaturaOperationCompleted == null)) {
                this.sgrAlterarControleTemperaturaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAlterarControleTemperaturaOperationCompleted);
            }
            // The base class finds the message layout by this operation name, so the string must
            // match the name of a method on this class that carries the SOAP method attribute;
            // values are matched to that layout by position, so the array must keep the parameter
            // order of that method. userState is handed back unchanged in the completion arguments
            // and is also the token CancelAsync uses to find this pending call.
            this.InvokeAsync("sgrAlterarControleTemperatura", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviag,
                        dtiniTemp,
                        dtfimTemp,
                        cdTpSensor1,
                        cdTpSensor2,
                        cdTpSensor3,
                        cdTpSensor4,
                        cdTpSensor5}, this.sgrAlterarControleTemperaturaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked by the base class once the request ends, through the synchronization context
        /// captured when InvokeAsync was called, so a caller on a UI thread receives the event back
        /// on that thread.
        /// </summary>
        private void OnsgrAlterarControleTemperaturaOperationCompleted(object arg) {
            // With no subscriber the outcome, including any error the call produced, is dropped
            // without notice.
            if ((this.sgrAlterarControleTemperaturaCompleted != null)) {
                // The cast relies on the base class passing an InvokeCompletedEventArgs to every
                // callback supplied to InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded as they arrived; the
                // handler does not inspect Error itself, so reporting a failure is left to the
                // args type and its subscriber.
                this.sgrAlterarControleTemperaturaCompleted(this, new sgrAlterarControleTemperaturaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrSuspMotSolicitarLiberacaoEIncluirDoc", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrSuspMotSolicitarLiberacaoEIncluirDoc(string chaveAcesso, int cdHistSuspPF, int cdPfj, int cdCli, string dsNomeArquivo, string dsExtensaoArquivo, string dsMotivoSolicLiberacao, string dsSistemaIncl, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] arquivo) {
            // Invoke blocks the calling thread until the reply arrives or the request fails; a
            // SOAP fault from the server or a transport error surfaces as an exception here, so no
            // sgrData is returned in those cases. Because the binding is literal and wrapped, each
            // value becomes a child element named after its parameter, so renaming a parameter
            // changes the XML that is sent, and arquivo is written as base64 text per its
            // attribute.
            object[] results = this.Invoke("sgrSuspMotSolicitarLiberacaoEIncluirDoc", new object[] {
                        chaveAcesso,
                        cdHistSuspPF,
                        cdPfj,
                        cdCli,
                        dsNomeArquivo,
                        dsExtensaoArquivo,
                        dsMotivoSolicLiberacao,
                        dsSistemaIncl,
                        arquivo});
            // Index 0 of the returned array holds the operation's return value; it is deserialized
            // as the method's declared return type, which is why the direct cast to sgrData lines
            // up.
            return ((sgrData)(results[0]));
        }

        /// <remarks/>
        public void sgrSuspMotSolicitarLiberacaoEIncluirDocAsync(string chaveAcesso, int cdHistSuspPF, int cdPfj, int cdCli, string dsNomeArquivo, string dsExtensaoArquivo, string dsMotivoSolicLiberacao, string dsSistemaIncl, byte[] arquivo) {
            // Passing null as userState leaves this call with no token to cancel it by, and every
            // reply started this way reaches the Completed handler with the same null UserState,
            // so overlapping calls cannot be told apart there.
            this.sgrSuspMotSolicitarLiberacaoEIncluirDocAsync(chaveAcesso, cdHistSuspPF, cdPfj, cdCli, dsNomeArquivo, dsExtensaoArquivo, dsMotivoSolicLiberacao, dsSistemaIncl, arquivo, null);
        }
        
        /// <remarks/>
        public void sgrSuspMotSolicitarLiberacaoEIncluirDocAsync(string chaveAcesso, int cdHistSuspPF, int cdPfj, int cdCli, string dsNomeArquivo, string dsExtensaoArquivo, string dsMotivoSolicLiberacao, string dsSistemaIncl, byte[] arquivo, object userState) {
            // Same lazy, once-per-instance creation of the completion delegate as the other
            // asynchronous methods, here bound to the handler for
            // sgrSuspMotSolicitarLiberacaoEIncluirDoc.
            if ((this.sgrSuspMotSolicitarLiberacaoEIncluirDocOperationCompleted == null)) {
                this.sgrSuspMotSolicitarLiberacaoEIncluirDocOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrSuspMotSolicitarLiberacaoEIncluirDocOperationCompleted);
            }
            // The base class uses the metadata of the blocking method with this name, so arquivo
            // is also base64-encoded here; base64 grows the payload by a third, so a 300000-byte
            // array is sent as 400000 characters. The array order must mirror the blocking method
            // exactly, since a swapped pair of same-typed ints such as cdPfj and cdCli would be
            // sent to the wrong elements without any error.
            this.InvokeAsync("sgrSuspMotSolicitarLiberacaoEIncluirDoc", new object[] {
                        chaveAcesso,
                        cdHistSuspPF,
                        cdPfj,
                        cdCli,
                        dsNomeArquivo,
                        dsExtensaoArquivo,
                        dsMotivoSolicLiberacao,
                        dsSistemaIncl,
                        arquivo}, this.sgrSuspMotSolicitarLiberacaoEIncluirDocOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for sgrSuspMotSolicitarLiberacaoEIncluirDoc; it runs once per
        /// finished asynchronous call, whether the call succeeded, failed or was cancelled.
        /// </summary>
        private void OnsgrSuspMotSolicitarLiberacaoEIncluirDocOperationCompleted(object arg) {
            // Checking the event for null first keeps a call with no listener from throwing a
            // NullReferenceException on the invocation below.
            if ((this.sgrSuspMotSolicitarLiberacaoEIncluirDocCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender passed to subscribers is this client instance, so one handler
                // attached to several clients can tell them apart by sender.
                this.sgrSuspMotSolicitarLiberacaoEIncluirDocCompleted(this, new sgrSuspMotSolicitarLiberacaoEIncluirDocCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrSuspMotListarDocumentosEnviados", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrSuspMotListarDocumentosEnviados(string chaveAcesso, int cdHistSuspPF, int cdPfj, int cdCli, int cdTransp) {
            // Sends five values for sgrSuspMotListarDocumentosEnviados; all are non-nullable, so
            // every element is always written, with 0 sent for an int the caller leaves at its
            // default.
            object[] results = this.Invoke("sgrSuspMotListarDocumentosEnviados", new object[] {
                        chaveAcesso,
                        cdHistSuspPF,
                        cdPfj,
                        cdCli,
                        cdTransp});
            // The array has one slot per return or out value; this operation has only a return
            // value, read from slot 0 and cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrSuspMotListarDocumentosEnviadosAsync(string chaveAcesso, int cdHistSuspPF, int cdPfj, int cdCli, int cdTransp) {
            // Convenience overload that only supplies a null userState to the full asynchronous
            // overload below; the request itself is identical.
            this.sgrSuspMotListarDocumentosEnviadosAsync(chaveAcesso, cdHistSuspPF, cdPfj, cdCli, cdTransp, null);
        }
        
        /// <remarks/>
        public void sgrSuspMotListarDocumentosEnviadosAsync(string chaveAcesso, int cdHistSuspPF, int cdPfj, int cdCli, int cdTransp, object userState) {
            // First asynchronous use of sgrSuspMotListarDocumentosEnviados on this instance
            // creates and stores the delegate; every later call finds it set and skips creation.
            if ((this.sgrSuspMotListarDocumentosEnviadosOperationCompleted == null)) {
                this.sgrSuspMotListarDocumentosEnviadosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrSuspMotListarDocumentosEnviadosOperationCompleted);
            }
            // InvokeAsync returns as soon as the request is started, so the caller gets no value
            // here and must read the outcome from the Completed event raised through the stored
            // callback.
            this.InvokeAsync("sgrSuspMotListarDocumentosEnviados", new object[] {
                        chaveAcesso,
                        cdHistSuspPF,
                        cdPfj,
                        cdCli,
                        cdTransp}, this.sgrSuspMotListarDocumentosEnviadosOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for sgrSuspMotListarDocumentosEnviados, called by the base class with
        /// the generic completion arguments as an object.
        /// </summary>
        private void OnsgrSuspMotListarDocumentosEnviadosOperationCompleted(object arg) {
            if ((this.sgrSuspMotListarDocumentosEnviadosCompleted != null)) {
                // The base class supplies an InvokeCompletedEventArgs here, so the downcast holds
                // for every call started through InvokeAsync above.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the generic results in the operation-specific args type so the subscriber
                // gets a typed view of the reply together with the error, cancellation flag and
                // original userState.
                this.sgrSuspMotListarDocumentosEnviadosCompleted(this, new sgrSuspMotListarDocumentosEnviadosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrSuspMotDownloadDocumentoEnviado", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrSuspMotDownloadDocumentoEnviado(string chaveAcesso, int cdHistSuspPF, int cdSolicitaLiberMot, int cdPfj, int cdCli, int cdTransp) {
            // cdSolicitaLiberMot sits third in the array, between cdHistSuspPF and cdPfj, matching
            // the parameter order of this method; the XML elements are written in that same order.
            object[] results = this.Invoke("sgrSuspMotDownloadDocumentoEnviado", new object[] {
                        chaveAcesso,
                        cdHistSuspPF,
                        cdSolicitaLiberMot,
                        cdPfj,
                        cdCli,
                        cdTransp});
            // A fault reply never reaches this line, because Invoke throws first; a normal reply
            // yields the sgrData held in slot 0.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrSuspMotDownloadDocumentoEnviadoAsync(string chaveAcesso, int cdHistSuspPF, int cdSolicitaLiberMot, int cdPfj, int cdCli, int cdTransp) {
            // Delegates to the userState overload with null, so calls started through this
            // overload cannot be cancelled individually through CancelAsync.
            this.sgrSuspMotDownloadDocumentoEnviadoAsync(chaveAcesso, cdHistSuspPF, cdSolicitaLiberMot, cdPfj, cdCli, cdTransp, null);
        }
        
        /// <remarks/>
        public void sgrSuspMotDownloadDocumentoEnviadoAsync(string chaveAcesso, int cdHistSuspPF, int cdSolicitaLiberMot, int cdPfj, int cdCli, int cdTransp, object userState) {
            // Builds the callback for sgrSuspMotDownloadDocumentoEnviado once and keeps it in its
            // own field, separate from the callbacks of the other operations.
            if ((this.sgrSuspMotDownloadDocumentoEnviadoOperationCompleted == null)) {
                this.sgrSuspMotDownloadDocumentoEnviadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrSuspMotDownloadDocumentoEnviadoOperationCompleted);
            }
            // The six values go out in the same order as in the blocking call; the operation name
            // string and the array both have to match that method for the base class to serialize
            // the request.
            this.InvokeAsync("sgrSuspMotDownloadDocumentoEnviado", new object[] {
                        chaveAcesso,
                        cdHistSuspPF,
                        cdSolicitaLiberMot,
                        cdPfj,
                        cdCli,
                        cdTransp}, this.sgrSuspMotDownloadDocumentoEnviadoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for sgrSuspMotDownloadDocumentoEnviado, reached through the callback
        /// stored above.
        /// </summary>
        private void OnsgrSuspMotDownloadDocumentoEnviadoOperationCompleted(object arg) {
            if ((this.sgrSuspMotDownloadDocumentoEnviadoCompleted != null)) {
                // The base class passes the completion data as an object, so it is cast back to
                // InvokeCompletedEventArgs before its fields are read.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event receives a new args object each time, so a subscriber can keep a
                // reference to it without it being changed by a later completion.
                this.sgrSuspMotDownloadDocumentoEnviadoCompleted(this, new sgrSuspMotDownloadDocumentoEnviadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrVerificaVeiculosTesteTemperatura", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrVerificaVeiculosTesteTemperatura(string chaveAcesso, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdTesteTemp, int cdCli, string nrPlacaVeic, string nrPlacaCarreta, System.DateTime dtInicio, int vlDuracao, int vlIntervalo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdOpInc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdOpAlt) {
            // The three Nullable<int> parameters are marked IsNullable, so a null value is sent as
            // an element flagged xsi:nil rather than being left out; dtInicio is not nullable and
            // is always written as an xs:dateTime, whose offset text depends on the DateTime Kind,
            // with a Utc value ending in Z and an Unspecified one carrying no offset.
            object[] results = this.Invoke("sgrVerificaVeiculosTesteTemperatura", new object[] {
                        chaveAcesso,
                        cdTesteTemp,
                        cdCli,
                        nrPlacaVeic,
                        nrPlacaCarreta,
                        dtInicio,
                        vlDuracao,
                        vlIntervalo,
                        cdOpInc,
                        cdOpAlt});
            // Slot 0 holds the sgrData reply of sgrVerificaVeiculosTesteTemperatura; any error
            // reported by the server inside that object is not checked here and is returned to the
            // caller as it is.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrVerificaVeiculosTesteTemperaturaAsync(string chaveAcesso, System.Nullable<int> cdTesteTemp, int cdCli, string nrPlacaVeic, string nrPlacaCarreta, System.DateTime dtInicio, int vlDuracao, int vlIntervalo, System.Nullable<int> cdOpInc, System.Nullable<int> cdOpAlt) {
            // Forwards every argument unchanged and adds a null userState; the nullable values
            // keep their null state on the way through.
            this.sgrVerificaVeiculosTesteTemperaturaAsync(chaveAcesso, cdTesteTemp, cdCli, nrPlacaVeic, nrPlacaCarreta, dtInicio, vlDuracao, vlIntervalo, cdOpInc, cdOpAlt, null);
        }
        
        /// <remarks/>
        public void sgrVerificaVeiculosTesteTemperaturaAsync(string chaveAcesso, System.Nullable<int> cdTesteTemp, int cdCli, string nrPlacaVeic, string nrPlacaCarreta, System.DateTime dtInicio, int vlDuracao, int vlIntervalo, System.Nullable<int> cdOpInc, System.Nullable<int> cdOpAlt, object userState) {
            // Lazily creates the delegate for sgrVerificaVeiculosTesteTemperatura and keeps it for
            // every later asynchronous call on this instance.
            if ((this.sgrVerificaVeiculosTesteTemperaturaOperationCompleted == null)) {
                this.sgrVerificaVeiculosTesteTemperaturaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrVerificaVeiculosTesteTemperaturaOperationCompleted);
            }
            // Because the base class uses the metadata of the blocking method with this name, the
            // IsNullable settings on cdTesteTemp, cdOpInc and cdOpAlt also apply to requests
            // started here.
            this.InvokeAsync("sgrVerificaVeiculosTesteTemperatura", new object[] {
                        chaveAcesso,
                        cdTesteTemp,
                        cdCli,
                        nrPlacaVeic,
                        nrPlacaCarreta,
                        dtInicio,
                        vlDuracao,
                        vlIntervalo,
                        cdOpInc,
                        cdOpAlt}, this.sgrVerificaVeiculosTesteTemperaturaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for the completion of sgrVerificaVeiculosTesteTemperatura; it does nothing
        /// beyond raising the event, so no state of the client is changed.
        /// </summary>
        private void OnsgrVerificaVeiculosTesteTemperaturaOperationCompleted(object arg) {
            if ((this.sgrVerificaVeiculosTesteTemperaturaCompleted != null)) {
                // Cast back from object, since SendOrPostCallback only carries an object argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState is passed on unchanged, letting the subscriber match this reply to the
                // call that started it when several are pending.
                this.sgrVerificaVeiculosTesteTemperaturaCompleted(this, new sgrVerificaVeiculosTesteTemperaturaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SgrEmitirAe", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData SgrEmitirAe(string chaveAcesso, int cdPas, AutorizacaoEmbarque autEmbarque) {
            // autEmbarque is serialized by XmlSerializer from its public fields and properties
            // into one nested element; its parameter carries no IsNullable flag, so passing null
            // leaves the element out of the request instead of sending it as nil.
            object[] results = this.Invoke("SgrEmitirAe", new object[] {
                        chaveAcesso,
                        cdPas,
                        autEmbarque});
            // Returns the deserialized sgrData from slot 0 of the SgrEmitirAe reply.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void SgrEmitirAeAsync(string chaveAcesso, int cdPas, AutorizacaoEmbarque autEmbarque) {
            // Null userState overload of SgrEmitirAeAsync; it exists so callers that do not track
            // pending calls need not pass a token.
            this.SgrEmitirAeAsync(chaveAcesso, cdPas, autEmbarque, null);
        }
        
        /// <remarks/>
        public void SgrEmitirAeAsync(string chaveAcesso, int cdPas, AutorizacaoEmbarque autEmbarque, object userState) {
            // The delegate field for SgrEmitirAe is filled on first use and reused afterwards; it
            // is tied to OnSgrEmitirAeOperationCompleted below.
            if ((this.SgrEmitirAeOperationCompleted == null)) {
                this.SgrEmitirAeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSgrEmitirAeOperationCompleted);
            }
            // The autEmbarque object is read when the request is serialized, so changes made to it
            // while the call is still running may or may not appear in the request.
            this.InvokeAsync("SgrEmitirAe", new object[] {
                        chaveAcesso,
                        cdPas,
                        autEmbarque}, this.SgrEmitirAeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised path for SgrEmitirAe completions, invoked by the base class through the stored
        /// callback.
        /// </summary>
        private void OnSgrEmitirAeOperationCompleted(object arg) {
            if ((this.SgrEmitirAeCompleted != null)) {
                // The base class supplies InvokeCompletedEventArgs for every completion, so this
                // cast matches.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds SgrEmitirAeCompletedEventArgs from the four completion values and raises
                // the event with this client as sender.
                this.SgrEmitirAeCompleted(this, new SgrEmitirAeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRetornaUltimaPosicaoVeiculoViagem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRetornaUltimaPosicaoVeiculoViagem(string chaveacesso, int cdcli, string nrplacacavalo) {
            // Sends three values; nrplacacavalo is a string, so a null value is left out of the
            // request rather than sent as an empty element, while cdcli is always written.
            object[] results = this.Invoke("sgrRetornaUltimaPosicaoVeiculoViagem", new object[] {
                        chaveacesso,
                        cdcli,
                        nrplacacavalo});
            // The reply of sgrRetornaUltimaPosicaoVeiculoViagem is taken from slot 0 and returned
            // as sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRetornaUltimaPosicaoVeiculoViagemAsync(string chaveacesso, int cdcli, string nrplacacavalo) {
            // Supplies null as userState and forwards the three values to the full overload.
            this.sgrRetornaUltimaPosicaoVeiculoViagemAsync(chaveacesso, cdcli, nrplacacavalo, null);
        }
        
        /// <remarks/>
        public void sgrRetornaUltimaPosicaoVeiculoViagemAsync(string chaveacesso, int cdcli, string nrplacacavalo, object userState) {
            // One callback per operation is kept, so this field serves only
            // sgrRetornaUltimaPosicaoVeiculoViagem.
            if ((this.sgrRetornaUltimaPosicaoVeiculoViagemOperationCompleted == null)) {
                this.sgrRetornaUltimaPosicaoVeiculoViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRetornaUltimaPosicaoVeiculoViagemOperationCompleted);
            }
            // Starts the request and returns at once; the outcome arrives later through the
            // Completed event raised by the handler below.
            this.InvokeAsync("sgrRetornaUltimaPosicaoVeiculoViagem", new object[] {
                        chaveacesso,
                        cdcli,
                        nrplacacavalo}, this.sgrRetornaUltimaPosicaoVeiculoViagemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for sgrRetornaUltimaPosicaoVeiculoViagem.
        /// </summary>
        private void OnsgrRetornaUltimaPosicaoVeiculoViagemOperationCompleted(object arg) {
            if ((this.sgrRetornaUltimaPosicaoVeiculoViagemCompleted != null)) {
                // Recovers the completion data from the object argument the base class passed to
                // the callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event only after the null check above, passing the raw result
                // array along.
                this.sgrRetornaUltimaPosicaoVeiculoViagemCompleted(this, new sgrRetornaUltimaPosicaoVeiculoViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelHistViagem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelHistViagem(string chaveacesso, int cdpas, int cdcliente, int cdVeic, int cdCarreta1, int cdViag, string nrControleCarga, bool Cidade, bool PtoApoio, bool PtoRef, System.DateTime DtInicial, System.DateTime DtFinal, int cdtransp) {
            // The thirteen values must stay in this order; the three bool flags are written as
            // true or false elements, and DtInicial and DtFinal are both sent as xs:dateTime
            // values whose offset follows each value's Kind, so mixing Local and Utc values gives
            // the two bounds different offsets.
            object[] results = this.Invoke("sgrRelHistViagem", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdVeic,
                        cdCarreta1,
                        cdViag,
                        nrControleCarga,
                        Cidade,
                        PtoApoio,
                        PtoRef,
                        DtInicial,
                        DtFinal,
                        cdtransp});
            // Slot 0 holds the sgrData for sgrRelHistViagem; a large report is fully read and
            // deserialized before this method returns.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelHistViagemAsync(string chaveacesso, int cdpas, int cdcliente, int cdVeic, int cdCarreta1, int cdViag, string nrControleCarga, bool Cidade, bool PtoApoio, bool PtoRef, System.DateTime DtInicial, System.DateTime DtFinal, int cdtransp) {
            // Null userState overload; it passes all thirteen values through in the same order.
            this.sgrRelHistViagemAsync(chaveacesso, cdpas, cdcliente, cdVeic, cdCarreta1, cdViag, nrControleCarga, Cidade, PtoApoio, PtoRef, DtInicial, DtFinal, cdtransp, null);
        }
        
        /// <remarks/>
        public void sgrRelHistViagemAsync(string chaveacesso, int cdpas, int cdcliente, int cdVeic, int cdCarreta1, int cdViag, string nrControleCarga, bool Cidade, bool PtoApoio, bool PtoRef, System.DateTime DtInicial, System.DateTime DtFinal, int cdtransp, object userState) {
            // Creates the sgrRelHistViagem callback on first use and reuses it afterwards.
            if ((this.sgrRelHistViagemOperationCompleted == null)) {
                this.sgrRelHistViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelHistViagemOperationCompleted);
            }
            // The array order mirrors the blocking call, with cdtransp last after the two dates; a
            // swapped pair of ints or bools would be sent to the wrong elements without any error.
            this.InvokeAsync("sgrRelHistViagem", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdVeic,
                        cdCarreta1,
                        cdViag,
                        nrControleCarga,
                        Cidade,
                        PtoApoio,
                        PtoRef,
                        DtInicial,
                        DtFinal,
                        cdtransp}, this.sgrRelHistViagemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler reached when an asynchronous sgrRelHistViagem call ends.
        /// </summary>
        private void OnsgrRelHistViagemOperationCompleted(object arg) {
            if ((this.sgrRelHistViagemCompleted != null)) {
                // Cast back from the object that SendOrPostCallback carries.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the completion values into sgrRelHistViagemCompletedEventArgs for the
                // subscriber to read.
                this.sgrRelHistViagemCompleted(this, new sgrRelHistViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelInstRastreamento", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelInstRastreamento(string chaveacesso, int cdpas, int cdcliente, int cdViag, int cdOperacao, int cdVeic, System.DateTime dtIni, System.DateTime dtFim) {
            // Eight values for sgrRelInstRastreamento, all non-nullable, so each element is always
            // sent, including int codes left at 0 and DateTime values left at DateTime.MinValue.
            object[] results = this.Invoke("sgrRelInstRastreamento", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdViag,
                        cdOperacao,
                        cdVeic,
                        dtIni,
                        dtFim});
            // Returns the sgrData found in slot 0 of the reply.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelInstRastreamentoAsync(string chaveacesso, int cdpas, int cdcliente, int cdViag, int cdOperacao, int cdVeic, System.DateTime dtIni, System.DateTime dtFim) {
            // Forwards to the full overload with a null userState.
            this.sgrRelInstRastreamentoAsync(chaveacesso, cdpas, cdcliente, cdViag, cdOperacao, cdVeic, dtIni, dtFim, null);
        }
        
        /// <remarks/>
        public void sgrRelInstRastreamentoAsync(string chaveacesso, int cdpas, int cdcliente, int cdViag, int cdOperacao, int cdVeic, System.DateTime dtIni, System.DateTime dtFim, object userState) {
            // Stores the sgrRelInstRastreamento callback on the first asynchronous call so later
            // calls reuse it.
            if ((this.sgrRelInstRastreamentoOperationCompleted == null)) {
                this.sgrRelInstRastreamentoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelInstRastreamentoOperationCompleted);
            }
            // The order of dtIni and dtFim follows the blocking method; the dates are not checked
            // against each other here, so a range given backwards is sent as it is.
            this.InvokeAsync("sgrRelInstRastreamento", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdViag,
                        cdOperacao,
                        cdVeic,
                        dtIni,
                        dtFim}, this.sgrRelInstRastreamentoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for sgrRelInstRastreamento.
        /// </summary>
        private void OnsgrRelInstRastreamentoOperationCompleted(object arg) {
            if ((this.sgrRelInstRastreamentoCompleted != null)) {
                // The base class hands over InvokeCompletedEventArgs, so this cast succeeds.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed completion event with this client as sender.
                this.sgrRelInstRastreamentoCompleted(this, new sgrRelInstRastreamentoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelProgramacao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelProgramacao(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtIni, System.DateTime dtFim, string tipo, int status, string cdalvo, string ordem) {
            // tipo, cdalvo and ordem are strings, so any of them left null is omitted from the
            // request, while status and the two dates are value types and always written.
            object[] results = this.Invoke("sgrRelProgramacao", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtIni,
                        dtFim,
                        tipo,
                        status,
                        cdalvo,
                        ordem});
            // Slot 0 of the reply is returned as the sgrData result of sgrRelProgramacao.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelProgramacaoAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtIni, System.DateTime dtFim, string tipo, int status, string cdalvo, string ordem) {
            // Null userState overload; the nine values reach the full overload unchanged.
            this.sgrRelProgramacaoAsync(chaveacesso, cdpas, cdcliente, dtIni, dtFim, tipo, status, cdalvo, ordem, null);
        }
        
        /// <remarks/>
        public void sgrRelProgramacaoAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtIni, System.DateTime dtFim, string tipo, int status, string cdalvo, string ordem, object userState) {
            // Lazy creation of the sgrRelProgramacao delegate, shared by all later asynchronous
            // calls on this instance.
            if ((this.sgrRelProgramacaoOperationCompleted == null)) {
                this.sgrRelProgramacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelProgramacaoOperationCompleted);
            }
            // Sends the same nine values in the same order as the blocking call, using its
            // serialization metadata.
            this.InvokeAsync("sgrRelProgramacao", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtIni,
                        dtFim,
                        tipo,
                        status,
                        cdalvo,
                        ordem}, this.sgrRelProgramacaoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for sgrRelProgramacao.
        /// </summary>
        private void OnsgrRelProgramacaoOperationCompleted(object arg) {
            if ((this.sgrRelProgramacaoCompleted != null)) {
                // Restores the typed completion data from the object argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards results, error, cancellation flag and userState to the subscriber
                // through sgrRelProgramacaoCompletedEventArgs.
                this.sgrRelProgramacaoCompleted(this, new sgrRelProgramacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelNaoConformidades", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelNaoConformidades(string chaveacesso, int cdpas, int cdcliente, int cdViag, int cdMot, int cdVeic, int cdTpNConf, System.DateTime dtIni, System.DateTime dtFim) {
            // Nine values for sgrRelNaoConformidades; cdTpNConf precedes the two dates, and since
            // all ints are non-nullable, leaving a code unset sends 0 rather than omitting it.
            object[] results = this.Invoke("sgrRelNaoConformidades", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdViag,
                        cdMot,
                        cdVeic,
                        cdTpNConf,
                        dtIni,
                        dtFim});
            // Returns the deserialized reply from slot 0.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelNaoConformidadesAsync(string chaveacesso, int cdpas, int cdcliente, int cdViag, int cdMot, int cdVeic, int cdTpNConf, System.DateTime dtIni, System.DateTime dtFim) {
            // Supplies a null userState to the full overload.
            this.sgrRelNaoConformidadesAsync(chaveacesso, cdpas, cdcliente, cdViag, cdMot, cdVeic, cdTpNConf, dtIni, dtFim, null);
        }
        
        /// <remarks/>
        public void sgrRelNaoConformidadesAsync(string chaveacesso, int cdpas, int cdcliente, int cdViag, int cdMot, int cdVeic, int cdTpNConf, System.DateTime dtIni, System.DateTime dtFim, object userState) {
            // Creates the sgrRelNaoConformidades callback on first use and keeps it for reuse.
            if ((this.sgrRelNaoConformidadesOperationCompleted == null)) {
                this.sgrRelNaoConformidadesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelNaoConformidadesOperationCompleted);
            }
            // The argument array must keep the blocking method's order so each value lands in its
            // matching element.
            this.InvokeAsync("sgrRelNaoConformidades", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdViag,
                        cdMot,
                        cdVeic,
                        cdTpNConf,
                        dtIni,
                        dtFim}, this.sgrRelNaoConformidadesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for sgrRelNaoConformidades.
        /// </summary>
        private void OnsgrRelNaoConformidadesOperationCompleted(object arg) {
            if ((this.sgrRelNaoConformidadesCompleted != null)) {
                // Casts the callback argument back to the completion type the base class supplies.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event after the null check, with this client as sender.
                this.sgrRelNaoConformidadesCompleted(this, new sgrRelNaoConformidadesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaTipoNConf", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaTipoNConf(string chaveacesso, int cdpas, int cdcliente) {
            // sgrListaTipoNConf takes only the access string and two int codes; the reply comes
            // back as sgrData in slot 0.
            object[] results = this.Invoke("sgrListaTipoNConf", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente});
            // Returns slot 0 cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrListaTipoNConfAsync(string chaveacesso, int cdpas, int cdcliente) {
            // Forwards the three values with a null userState.
            this.sgrListaTipoNConfAsync(chaveacesso, cdpas, cdcliente, null);
        }
        
        /// <remarks/>
        public void sgrListaTipoNConfAsync(string chaveacesso, int cdpas, int cdcliente, object userState) {
            // First asynchronous call of sgrListaTipoNConf creates the delegate; later calls reuse
            // it.
            if ((this.sgrListaTipoNConfOperationCompleted == null)) {
                this.sgrListaTipoNConfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaTipoNConfOperationCompleted);
            }
            // Starts the request without blocking; the outcome is raised later through
            // sgrListaTipoNConfCompleted.
            this.InvokeAsync("sgrListaTipoNConf", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente}, this.sgrListaTipoNConfOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for sgrListaTipoNConf.
        /// </summary>
        private void OnsgrListaTipoNConfOperationCompleted(object arg) {
            if ((this.sgrListaTipoNConfCompleted != null)) {
                // Restores the completion data from the object argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with a new args object built from the four completion values.
                this.sgrListaTipoNConfCompleted(this, new sgrListaTipoNConfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelRotasCli", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelRotasCli(string chaveacesso, int cdpas, int cdcliente, int cdrota, bool Trechos, bool PtoApoio, bool RotaTrechoPonto) {
            // The three bool flags Trechos, PtoApoio and RotaTrechoPonto are written as true or
            // false elements after cdrota, in this order.
            object[] results = this.Invoke("sgrRelRotasCli", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdrota,
                        Trechos,
                        PtoApoio,
                        RotaTrechoPonto});
            // Returns the sgrData reply of sgrRelRotasCli from slot 0.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRelRotasCliAsync(string chaveacesso, int cdpas, int cdcliente, int cdrota, bool Trechos, bool PtoApoio, bool RotaTrechoPonto) {
            // Null userState overload; all seven values are passed through unchanged.
            this.sgrRelRotasCliAsync(chaveacesso, cdpas, cdcliente, cdrota, Trechos, PtoApoio, RotaTrechoPonto, null);
        }
        
        /// <remarks/>
        public void sgrRelRotasCliAsync(string chaveacesso, int cdpas, int cdcliente, int cdrota, bool Trechos, bool PtoApoio, bool RotaTrechoPonto, object userState) {
            // Lazily creates the sgrRelRotasCli callback once per client instance.
            if ((this.sgrRelRotasCliOperationCompleted == null)) {
                this.sgrRelRotasCliOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelRotasCliOperationCompleted);
            }
            // Keeps the order of the blocking method, including the three bools, since values are
            // matched to elements by position.
            this.InvokeAsync("sgrRelRotasCli", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdrota,
                        Trechos,
                        PtoApoio,
                        RotaTrechoPonto}, this.sgrRelRotasCliOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for sgrRelRotasCli, the last operation in this part of the class.
        /// </summary>
        private void OnsgrRelRotasCliOperationCompleted(object arg) {
            if ((this.sgrRelRotasCliCompleted != null)) {
                // Casts the object argument back to InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises sgrRelRotasCliCompleted with the forwarded results, error, cancellation
                // flag and userState.
                this.sgrRelRotasCliCompleted(this, new sgrRelRotasCliCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
