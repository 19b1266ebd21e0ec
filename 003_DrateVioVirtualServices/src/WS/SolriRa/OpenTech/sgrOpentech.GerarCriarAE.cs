/*
 * Sends requests for five remote operations (sgrGerarAEv5, sgrGerarAEv6, sgrGerarAEv7, sgrCriarAE
 * and sgrCriarAEv2) and hands each reply back as an sgrData. A blocking method packs its
 * parameters into an object array in declaration order and passes it, with the operation name, to
 * Invoke. Invoke serializes the request, waits for the reply and returns the response values, and
 * element 0 of those is cast to sgrData. An async pair starts the same request without waiting:
 * the short overload forwards a null userState, and the long one creates a completion callback on
 * first use, keeps it in a field and hands it to InvokeAsync. When the reply arrives, the matching
 * On…OperationCompleted handler unpacks the InvokeCompletedEventArgs and raises the typed
 * Completed event, but only if a handler is subscribed at that moment.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void sgrGerarAEv5Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, object userState) {
            // The v5 callback delegate is built only on the first async v5 call and stored in this
            // field, so later calls reuse one delegate instead of allocating a new one each time.
            // It always points at OnsgrGerarAEv5OperationCompleted below.
            if ((this.sgrGerarAEv5OperationCompleted == null)) {
                this.sgrGerarAEv5OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarAEv5OperationCompleted);
            }
            // Starts the request and returns at once without a result. The 45 values must keep the
            // order of the parameter list, ending with the four arrays, because the SOAP layer
            // matches them by position to the parameters of the method named sgrGerarAEv5 on this
            // class. Unlike v6 and v7, this call has no nrDDDCelMot value. userState is passed
            // through untouched and comes back in the event args, so a caller can tell overlapping
            // calls apart or pass it to CancelAsync.
            this.InvokeAsync("sgrGerarAEv5", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigemcavalo,
                        nrplacacavalo,
                        cdpaisorigemcarreta1,
                        nrplacacarreta1,
                        cdpaisorigemcarreta2,
                        nrplacacarreta2,
                        cdpaisorigemmot1,
                        nrdocmotorista1,
                        cdpaisorigemmot2,
                        nrdocmotorista2,
                        nomemot1,
                        nomemot2,
                        cdvincmot1,
                        cdvincmot2,
                        dtprevini,
                        dtprevfim,
                        rastreadorcavalo,
                        cdemprastrcavalo,
                        rastreadorcarreta1,
                        cdemprastrcarreta1,
                        cdcidorigem,
                        cdciddestino,
                        cdrota,
                        vlcarga,
                        cdtransp,
                        nrfonecel,
                        cdtipooperacao,
                        cdembarcador,
                        nrcontrolecarga,
                        nrfrota,
                        distanciatotal,
                        pesocarga,
                        dscontroleviag1,
                        dscontroleviag2,
                        dscontroleviag3,
                        dscontroleviag4,
                        dscontroleviag5,
                        dscontroleviag6,
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura}, this.sgrGerarAEv5OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per v5 async call, when the request ends in success, failure or cancellation.
        /// arg is the InvokeCompletedEventArgs that InvokeAsync hands to the callback stored above.
        /// </summary>
        private void OnsgrGerarAEv5OperationCompleted(object arg) {
            // If nobody is subscribed when the reply lands, the outcome is dropped without notice,
            // and that includes any error. Subscribing after the reply has arrived does not bring
            // it back.
            if ((this.sgrGerarAEv5Completed != null)) {
                // SendOrPostCallback only passes object, so this cast is needed before Results,
                // Error, Cancelled and UserState can be read.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the four values into the typed args class for subscribers. A failure of
                // the remote call reaches the caller here through Error, not as an exception
                // thrown from sgrGerarAEv5Async.
                this.sgrGerarAEv5Completed(this, new sgrGerarAEv5CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarAEv6", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarAEv6(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, string nrDDDCelMot) {
            // Blocks the calling thread until the reply has been read. Invoke finds sgrGerarAEv6
            // by name on this class and serializes the array against that method's parameters, so
            // the 46 values must follow the signature exactly, with nrDDDCelMot last. dtprevini
            // and dtprevfim are sent as the caller's strings, with no date formatting here. A SOAP
            // fault from the server is thrown out of Invoke, and then nothing is returned.
            object[] results = this.Invoke("sgrGerarAEv6", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigemcavalo,
                        nrplacacavalo,
                        cdpaisorigemcarreta1,
                        nrplacacarreta1,
                        cdpaisorigemcarreta2,
                        nrplacacarreta2,
                        cdpaisorigemmot1,
                        nrdocmotorista1,
                        cdpaisorigemmot2,
                        nrdocmotorista2,
                        nomemot1,
                        nomemot2,
                        cdvincmot1,
                        cdvincmot2,
                        dtprevini,
                        dtprevfim,
                        rastreadorcavalo,
                        cdemprastrcavalo,
                        rastreadorcarreta1,
                        cdemprastrcarreta1,
                        cdcidorigem,
                        cdciddestino,
                        cdrota,
                        vlcarga,
                        cdtransp,
                        nrfonecel,
                        cdtipooperacao,
                        cdembarcador,
                        nrcontrolecarga,
                        nrfrota,
                        distanciatotal,
                        pesocarga,
                        dscontroleviag1,
                        dscontroleviag2,
                        dscontroleviag3,
                        dscontroleviag4,
                        dscontroleviag5,
                        dscontroleviag6,
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura,
                        nrDDDCelMot});
            // Element 0 of the response array is the operation's return value. With no out or ref
            // parameters it is the only entry. A null reply element comes back as null, and a
            // value of another type makes the cast throw InvalidCastException.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrGerarAEv6Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, string nrDDDCelMot) {
            // Forwards all 46 values unchanged to the overload below, with userState set to null,
            // so the completion event reports a null UserState.
            this.sgrGerarAEv6Async(chaveacesso, cdpas, cdcliente, cdpaisorigemcavalo, nrplacacavalo, cdpaisorigemcarreta1, nrplacacarreta1, cdpaisorigemcarreta2, nrplacacarreta2, cdpaisorigemmot1, nrdocmotorista1, cdpaisorigemmot2, nrdocmotorista2, nomemot1, nomemot2, cdvincmot1, cdvincmot2, dtprevini, dtprevfim, rastreadorcavalo, cdemprastrcavalo, rastreadorcarreta1, cdemprastrcarreta1, cdcidorigem, cdciddestino, cdrota, vlcarga, cdtransp, nrfonecel, cdtipooperacao, cdembarcador, nrcontrolecarga, nrfrota, distanciatotal, pesocarga, dscontroleviag1, dscontroleviag2, dscontroleviag3, dscontroleviag4, dscontroleviag5, dscontroleviag6, produtos, documentos, paradas, sensorestemperatura, nrDDDCelMot, null);
        }
        
        /// <remarks/>
        public void sgrGerarAEv6Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, string nrDDDCelMot, object userState) {
            // Builds the v6 completion callback once, on the first async v6 call, and keeps it in
            // this field for later calls.
            if ((this.sgrGerarAEv6OperationCompleted == null)) {
                this.sgrGerarAEv6OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarAEv6OperationCompleted);
            }
            // Sends the same 46-value array as the blocking sgrGerarAEv6 but returns at once.
            // InvokeAsync captures the caller's synchronization context when the call starts. The
            // reply is then posted through that context to OnsgrGerarAEv6OperationCompleted, so a
            // caller on a UI thread gets the event on that thread.
            this.InvokeAsync("sgrGerarAEv6", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigemcavalo,
                        nrplacacavalo,
                        cdpaisorigemcarreta1,
                        nrplacacarreta1,
                        cdpaisorigemcarreta2,
                        nrplacacarreta2,
                        cdpaisorigemmot1,
                        nrdocmotorista1,
                        cdpaisorigemmot2,
                        nrdocmotorista2,
                        nomemot1,
                        nomemot2,
                        cdvincmot1,
                        cdvincmot2,
                        dtprevini,
                        dtprevfim,
                        rastreadorcavalo,
                        cdemprastrcavalo,
                        rastreadorcarreta1,
                        cdemprastrcarreta1,
                        cdcidorigem,
                        cdciddestino,
                        cdrota,
                        vlcarga,
                        cdtransp,
                        nrfonecel,
                        cdtipooperacao,
                        cdembarcador,
                        nrcontrolecarga,
                        nrfrota,
                        distanciatotal,
                        pesocarga,
                        dscontroleviag1,
                        dscontroleviag2,
                        dscontroleviag3,
                        dscontroleviag4,
                        dscontroleviag5,
                        dscontroleviag6,
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura,
                        nrDDDCelMot}, this.sgrGerarAEv6OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for every async v6 call on this instance. arg is the
        /// InvokeCompletedEventArgs produced when the v6 request finished or was cancelled.
        /// </summary>
        private void OnsgrGerarAEv6OperationCompleted(object arg) {
            // The event is checked at completion time, so only handlers attached before the reply
            // arrives are notified. Without any, the result and any error are lost.
            if ((this.sgrGerarAEv6Completed != null)) {
                // Unwraps the untyped callback argument so its outcome fields can be read.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises sgrGerarAEv6Completed with this proxy as sender. Results still holds the
                // raw response array; the typed args class wraps it for the subscriber, and Error
                // carries any failure instead of it being thrown.
                this.sgrGerarAEv6Completed(this, new sgrGerarAEv6CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarAEv7", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarAEv7(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, string dscontroleviag7, string dscontroleviag8, string dscontroleviag9, string dscontroleviag10, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, string nrDDDCelMot) {
            // Works like sgrGerarAEv6 but sends 50 values: the v6 set plus dscontroleviag7 to
            // dscontroleviag10, placed right after dscontroleviag6 and before the arrays. Moving
            // any of them would pair values with the wrong parameters during serialization, and
            // could fail outright where the types differ. The call blocks until the reply is read,
            // and a server fault is thrown as an exception.
            object[] results = this.Invoke("sgrGerarAEv7", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigemcavalo,
                        nrplacacavalo,
                        cdpaisorigemcarreta1,
                        nrplacacarreta1,
                        cdpaisorigemcarreta2,
                        nrplacacarreta2,
                        cdpaisorigemmot1,
                        nrdocmotorista1,
                        cdpaisorigemmot2,
                        nrdocmotorista2,
                        nomemot1,
                        nomemot2,
                        cdvincmot1,
                        cdvincmot2,
                        dtprevini,
                        dtprevfim,
                        rastreadorcavalo,
                        cdemprastrcavalo,
                        rastreadorcarreta1,
                        cdemprastrcarreta1,
                        cdcidorigem,
                        cdciddestino,
                        cdrota,
                        vlcarga,
                        cdtransp,
                        nrfonecel,
                        cdtipooperacao,
                        cdembarcador,
                        nrcontrolecarga,
                        nrfrota,
                        distanciatotal,
                        pesocarga,
                        dscontroleviag1,
                        dscontroleviag2,
                        dscontroleviag3,
                        dscontroleviag4,
                        dscontroleviag5,
                        dscontroleviag6,
                        dscontroleviag7,
                        dscontroleviag8,
                        dscontroleviag9,
                        dscontroleviag10,
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura,
                        nrDDDCelMot});
            // As in v6, the single entry at index 0 is the return value, cast to sgrData. A null
            // element gives null.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrGerarAEv7Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, string dscontroleviag7, string dscontroleviag8, string dscontroleviag9, string dscontroleviag10, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, string nrDDDCelMot) {
            // Forwards all 50 values with a null userState, for callers that neither cancel nor
            // need to match replies to requests.
            this.sgrGerarAEv7Async(chaveacesso, cdpas, cdcliente, cdpaisorigemcavalo, nrplacacavalo, cdpaisorigemcarreta1, nrplacacarreta1, cdpaisorigemcarreta2, nrplacacarreta2, cdpaisorigemmot1, nrdocmotorista1, cdpaisorigemmot2, nrdocmotorista2, nomemot1, nomemot2, cdvincmot1, cdvincmot2, dtprevini, dtprevfim, rastreadorcavalo, cdemprastrcavalo, rastreadorcarreta1, cdemprastrcarreta1, cdcidorigem, cdciddestino, cdrota, vlcarga, cdtransp, nrfonecel, cdtipooperacao, cdembarcador, nrcontrolecarga, nrfrota, distanciatotal, pesocarga, dscontroleviag1, dscontroleviag2, dscontroleviag3, dscontroleviag4, dscontroleviag5, dscontroleviag6, dscontroleviag7, dscontroleviag8, dscontroleviag9, dscontroleviag10, produtos, documentos, paradas, sensorestemperatura, nrDDDCelMot, null);
        }
        
        /// <remarks/>
        public void sgrGerarAEv7Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, string dscontroleviag7, string dscontroleviag8, string dscontroleviag9, string dscontroleviag10, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, string nrDDDCelMot, object userState) {
            // The v7 callback field is filled on first use and then reused by every later async v7
            // call on this instance.
            if ((this.sgrGerarAEv7OperationCompleted == null)) {
                this.sgrGerarAEv7OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarAEv7OperationCompleted);
            }
            // Starts the 50-value v7 request without waiting. The array order must match the
            // blocking sgrGerarAEv7, because the same operation name is looked up and serialized
            // the same way. Completion comes back through OnsgrGerarAEv7OperationCompleted
            // together with the given userState.
            this.InvokeAsync("sgrGerarAEv7", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigemcavalo,
                        nrplacacavalo,
                        cdpaisorigemcarreta1,
                        nrplacacarreta1,
                        cdpaisorigemcarreta2,
                        nrplacacarreta2,
                        cdpaisorigemmot1,
                        nrdocmotorista1,
                        cdpaisorigemmot2,
                        nrdocmotorista2,
                        nomemot1,
                        nomemot2,
                        cdvincmot1,
                        cdvincmot2,
                        dtprevini,
                        dtprevfim,
                        rastreadorcavalo,
                        cdemprastrcavalo,
                        rastreadorcarreta1,
                        cdemprastrcarreta1,
                        cdcidorigem,
                        cdciddestino,
                        cdrota,
                        vlcarga,
                        cdtransp,
                        nrfonecel,
                        cdtipooperacao,
                        cdembarcador,
                        nrcontrolecarga,
                        nrfrota,
                        distanciatotal,
                        pesocarga,
                        dscontroleviag1,
                        dscontroleviag2,
                        dscontroleviag3,
                        dscontroleviag4,
                        dscontroleviag5,
                        dscontroleviag6,
                        dscontroleviag7,
                        dscontroleviag8,
                        dscontroleviag9,
                        dscontroleviag10,
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura,
                        nrDDDCelMot}, this.sgrGerarAEv7OperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked once the v7 request has finished, failed or been cancelled. arg carries the
        /// outcome produced by InvokeAsync.
        /// </summary>
        private void OnsgrGerarAEv7OperationCompleted(object arg) {
            // With no subscriber, the handler does nothing, and the reply is discarded.
            if ((this.sgrGerarAEv7Completed != null)) {
                // Reads the outcome fields from the untyped callback argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Delivers the outcome to sgrGerarAEv7Completed. Callers should check Error and
                // Cancelled in the handler, since a failed call does not throw on the thread that
                // started it.
                this.sgrGerarAEv7Completed(this, new sgrGerarAEv7CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrCriarAE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrCriarAE(string chaveacesso, int cdpas, int cdclienteopentech, string nrplacacavalo, string nrplacacarreta1, string nrplacacarreta2, string nrdocmotorista1, string nrdocmotorista2, string dtprevini, string dtprevfim, int cdcidibgeorigem, int cdcidibgedestino, int cdrotaopentech, string cdrotacliente, string nrcnpjcpftransportador, string cdtransportadorcliente, string nrfonecelular, int cdtipooperacao, string nrcnpjcpfembarcador, string cdembarcadorcliente, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, sgrProduto[] produtos, sgrDocumentoAE[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            // Takes a different parameter set from the sgrGerarAE calls: 28 values in all. It has
            // no country-of-origin codes, names, cdvincmot or tracker fields. It adds the string
            // fields cdrotacliente, nrcnpjcpftransportador, cdtransportadorcliente,
            // nrcnpjcpfembarcador and cdembarcadorcliente, and documentos is an sgrDocumentoAE[]
            // rather than an sgrDocumentoProdutosSeqV2[]. The array order must match this
            // signature. The call blocks, and a server fault is thrown.
            object[] results = this.Invoke("sgrCriarAE", new object[] {
                        chaveacesso,
                        cdpas,
                        cdclienteopentech,
                        nrplacacavalo,
                        nrplacacarreta1,
                        nrplacacarreta2,
                        nrdocmotorista1,
                        nrdocmotorista2,
                        dtprevini,
                        dtprevfim,
                        cdcidibgeorigem,
                        cdcidibgedestino,
                        cdrotaopentech,
                        cdrotacliente,
                        nrcnpjcpftransportador,
                        cdtransportadorcliente,
                        nrfonecelular,
                        cdtipooperacao,
                        nrcnpjcpfembarcador,
                        cdembarcadorcliente,
                        nrcontrolecarga,
                        nrfrota,
                        distanciatotal,
                        pesocarga,
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura});
            // Returns the single response value as sgrData, or null if the reply element was null.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrCriarAEAsync(string chaveacesso, int cdpas, int cdclienteopentech, string nrplacacavalo, string nrplacacarreta1, string nrplacacarreta2, string nrdocmotorista1, string nrdocmotorista2, string dtprevini, string dtprevfim, int cdcidibgeorigem, int cdcidibgedestino, int cdrotaopentech, string cdrotacliente, string nrcnpjcpftransportador, string cdtransportadorcliente, string nrfonecelular, int cdtipooperacao, string nrcnpjcpfembarcador, string cdembarcadorcliente, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, sgrProduto[] produtos, sgrDocumentoAE[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            // Forwards the 28 values with a null userState to the full async overload.
            this.sgrCriarAEAsync(chaveacesso, cdpas, cdclienteopentech, nrplacacavalo, nrplacacarreta1, nrplacacarreta2, nrdocmotorista1, nrdocmotorista2, dtprevini, dtprevfim, cdcidibgeorigem, cdcidibgedestino, cdrotaopentech, cdrotacliente, nrcnpjcpftransportador, cdtransportadorcliente, nrfonecelular, cdtipooperacao, nrcnpjcpfembarcador, cdembarcadorcliente, nrcontrolecarga, nrfrota, distanciatotal, pesocarga, produtos, documentos, paradas, sensorestemperatura, null);
        }
        
        /// <remarks/>
        public void sgrCriarAEAsync(string chaveacesso, int cdpas, int cdclienteopentech, string nrplacacavalo, string nrplacacarreta1, string nrplacacarreta2, string nrdocmotorista1, string nrdocmotorista2, string dtprevini, string dtprevfim, int cdcidibgeorigem, int cdcidibgedestino, int cdrotaopentech, string cdrotacliente, string nrcnpjcpftransportador, string cdtransportadorcliente, string nrfonecelular, int cdtipooperacao, string nrcnpjcpfembarcador, string cdembarcadorcliente, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, sgrProduto[] produtos, sgrDocumentoAE[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, object userState) {
            // Builds the sgrCriarAE completion callback on the first async call and keeps it for
            // reuse.
            if ((this.sgrCriarAEOperationCompleted == null)) {
                this.sgrCriarAEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrCriarAEOperationCompleted);
            }
            // Starts the 28-value request and returns immediately. The result arrives only through
            // sgrCriarAECompleted, by way of OnsgrCriarAEOperationCompleted. userState is passed
            // through so the handler can match the reply to the request.
            this.InvokeAsync("sgrCriarAE", new object[] {
                        chaveacesso,
                        cdpas,
                        cdclienteopentech,
                        nrplacacavalo,
                        nrplacacarreta1,
                        nrplacacarreta2,
                        nrdocmotorista1,
                        nrdocmotorista2,
                        dtprevini,
                        dtprevfim,
                        cdcidibgeorigem,
                        cdcidibgedestino,
                        cdrotaopentech,
                        cdrotacliente,
                        nrcnpjcpftransportador,
                        cdtransportadorcliente,
                        nrfonecelular,
                        cdtipooperacao,
                        nrcnpjcpfembarcador,
                        cdembarcadorcliente,
                        nrcontrolecarga,
                        nrfrota,
                        distanciatotal,
                        pesocarga,
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura}, this.sgrCriarAEOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles the end of an async sgrCriarAE call, in success, error or cancellation.
        /// </summary>
        private void OnsgrCriarAEOperationCompleted(object arg) {
            // Skips all work when no handler is attached, so the outcome of that call is lost.
            if ((this.sgrCriarAECompleted != null)) {
                // Casts the callback argument to read Results, Error, Cancelled and UserState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes those four values into sgrCriarAECompletedEventArgs and raises the event
                // with this proxy as sender.
                this.sgrCriarAECompleted(this, new sgrCriarAECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrCriarAEv2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrCriarAEv2(string chaveacesso, int cdpas, int cdclienteopentech, string nrplacacavalo, string nrplacacarreta1, string nrplacacarreta2, string nrdocmotorista1, string nrdocmotorista2, string dtprevini, string dtprevfim, int cdcidibgeorigem, int cdcidibgedestino, int cdrotaopentech, string cdrotacliente, string nrcnpjcpftransportador, string cdtransportadorcliente, string nrfonecelular, int cdtipooperacao, string nrcnpjcpfembarcador, string cdembarcadorcliente, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, sgrProduto[] produtos, sgrDocumentoAE[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            // Sends the sgrCriarAE set plus dscontroleviag1 to dscontroleviag6, inserted after
            // pesocarga and before produtos, for 34 values in all. The order matters for the same
            // positional mapping as the other operations. The call blocks until the reply arrives,
            // and a SOAP fault is thrown.
            object[] results = this.Invoke("sgrCriarAEv2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdclienteopentech,
                        nrplacacavalo,
                        nrplacacarreta1,
                        nrplacacarreta2,
                        nrdocmotorista1,
                        nrdocmotorista2,
                        dtprevini,
                        dtprevfim,
                        cdcidibgeorigem,
                        cdcidibgedestino,
                        cdrotaopentech,
                        cdrotacliente,
                        nrcnpjcpftransportador,
                        cdtransportadorcliente,
                        nrfonecelular,
                        cdtipooperacao,
                        nrcnpjcpfembarcador,
                        cdembarcadorcliente,
                        nrcontrolecarga,
                        nrfrota,
                        distanciatotal,
                        pesocarga,
                        dscontroleviag1,
                        dscontroleviag2,
                        dscontroleviag3,
                        dscontroleviag4,
                        dscontroleviag5,
                        dscontroleviag6,
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura});
            // Index 0 holds the return value of sgrCriarAEv2, cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrCriarAEv2Async(string chaveacesso, int cdpas, int cdclienteopentech, string nrplacacavalo, string nrplacacarreta1, string nrplacacarreta2, string nrdocmotorista1, string nrdocmotorista2, string dtprevini, string dtprevfim, int cdcidibgeorigem, int cdcidibgedestino, int cdrotaopentech, string cdrotacliente, string nrcnpjcpftransportador, string cdtransportadorcliente, string nrfonecelular, int cdtipooperacao, string nrcnpjcpfembarcador, string cdembarcadorcliente, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, sgrProduto[] produtos, sgrDocumentoAE[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            // Forwards the 34 values with a null userState.
            this.sgrCriarAEv2Async(chaveacesso, cdpas, cdclienteopentech, nrplacacavalo, nrplacacarreta1, nrplacacarreta2, nrdocmotorista1, nrdocmotorista2, dtprevini, dtprevfim, cdcidibgeorigem, cdcidibgedestino, cdrotaopentech, cdrotacliente, nrcnpjcpftransportador, cdtransportadorcliente, nrfonecelular, cdtipooperacao, nrcnpjcpfembarcador, cdembarcadorcliente, nrcontrolecarga, nrfrota, distanciatotal, pesocarga, dscontroleviag1, dscontroleviag2, dscontroleviag3, dscontroleviag4, dscontroleviag5, dscontroleviag6, produtos, documentos, paradas, sensorestemperatura, null);
        }
        
        /// <remarks/>
        public void sgrCriarAEv2Async(string chaveacesso, int cdpas, int cdclienteopentech, string nrplacacavalo, string nrplacacarreta1, string nrplacacarreta2, string nrdocmotorista1, string nrdocmotorista2, string dtprevini, string dtprevfim, int cdcidibgeorigem, int cdcidibgedestino, int cdrotaopentech, string cdrotacliente, string nrcnpjcpftransportador, string cdtransportadorcliente, string nrfonecelular, int cdtipooperacao, string nrcnpjcpfembarcador, string cdembarcadorcliente, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, sgrProduto[] produtos, sgrDocumentoAE[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, object userState) {
            // The sgrCriarAEv2 callback is created lazily, once per proxy instance, and then
            // reused.
            if ((this.sgrCriarAEv2OperationCompleted == null)) {
                this.sgrCriarAEv2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrCriarAEv2OperationCompleted);
            }
            // Starts the 34-value request without blocking. The order must match the blocking
            // sgrCriarAEv2. The outcome is raised later through sgrCriarAEv2Completed on the
            // context captured here.
            this.InvokeAsync("sgrCriarAEv2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdclienteopentech,
                        nrplacacavalo,
                        nrplacacarreta1,
                        nrplacacarreta2,
                        nrdocmotorista1,
                        nrdocmotorista2,
                        dtprevini,
                        dtprevfim,
                        cdcidibgeorigem,
                        cdcidibgedestino,
                        cdrotaopentech,
                        cdrotacliente,
                        nrcnpjcpftransportador,
                        cdtransportadorcliente,
                        nrfonecelular,
                        cdtipooperacao,
                        nrcnpjcpfembarcador,
                        cdembarcadorcliente,
                        nrcontrolecarga,
                        nrfrota,
                        distanciatotal,
                        pesocarga,
                        dscontroleviag1,
                        dscontroleviag2,
                        dscontroleviag3,
                        dscontroleviag4,
                        dscontroleviag5,
                        dscontroleviag6,
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura}, this.sgrCriarAEv2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for async sgrCriarAEv2 calls. It receives the outcome from InvokeAsync
        /// as an untyped object.
        /// </summary>
        private void OnsgrCriarAEv2OperationCompleted(object arg) {
            // Returns silently when nothing is subscribed, which drops both results and errors.
            if ((this.sgrCriarAEv2Completed != null)) {
                // Unwraps the outcome fields from the callback argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises sgrCriarAEv2Completed with typed args built from the raw results, error,
                // cancel flag and the caller's userState.
                this.sgrCriarAEv2Completed(this, new sgrCriarAEv2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
