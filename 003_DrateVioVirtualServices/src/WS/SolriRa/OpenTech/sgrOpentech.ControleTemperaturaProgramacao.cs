/*
 * Wraps the operations of a remote SOAP service as methods on a SoapHttpClientProtocol proxy, and
 * each operation returns an sgrData result. For each operation there is a blocking method that
 * passes its arguments in order to Invoke and casts the first result, plus async overloads that
 * pass the same argument array to InvokeAsync. The async path keeps per-operation state on the
 * instance: a SendOrPostCallback field, created on first use, routes completion to a private
 * handler. That handler repackages the outcome into operation-specific event args and raises the
 * matching Completed event. If that event has no subscriber when the call finishes, the outcome is
 * dropped.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// This is a document/literal, wrapped binding. The first argument is the SOAPAction value
        /// sent with the request. The parameters are serialized as child elements of a wrapper
        /// element named sgrGerarAEv8 in the request namespace, so the parameter names and their
        /// order below define the XML the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarAEv8", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarAEv8(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, string dscontroleviag7, string dscontroleviag8, string dscontroleviag9, string dscontroleviag10, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, string nrDDDCelMot, string dsnomerespviag, string dsfone1respviag, string dsfone2respviag, sgrIsca[] iscas) {
            // Invoke blocks until the response arrives. It finds this method's SOAP metadata by
            // the name string, so that string must equal the method name. It pairs the array
            // elements with the declared parameters by position, so the array must follow the
            // parameter order exactly: 54 values, from chaveacesso to iscas. dtprevini and
            // dtprevfim are strings and go out as given, so the caller is responsible for their
            // format. A SOAP fault or transport failure is thrown as an exception from Invoke
            // rather than returned inside sgrData.
            object[] results = this.Invoke("sgrGerarAEv8", new object[] {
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
                        nrDDDCelMot,
                        dsnomerespviag,
                        dsfone1respviag,
                        dsfone2respviag,
                        iscas});
            // Element 0 holds the deserialized return value. The cast throws InvalidCastException
            // if that value is not an sgrData, and a null passes through unchanged.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload for callers that do not need to tell calls apart. It starts the
        /// same operation without blocking and leaves the completion's UserState null.
        /// </summary>
        public void sgrGerarAEv8Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, string dscontroleviag7, string dscontroleviag8, string dscontroleviag9, string dscontroleviag10, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, string nrDDDCelMot, string dsnomerespviag, string dsfone1respviag, string dsfone2respviag, sgrIsca[] iscas) {
            // Adding null as a 55th argument selects the overload that takes userState. The other
            // arguments keep their declared order.
            this.sgrGerarAEv8Async(chaveacesso, cdpas, cdcliente, cdpaisorigemcavalo, nrplacacavalo, cdpaisorigemcarreta1, nrplacacarreta1, cdpaisorigemcarreta2, nrplacacarreta2, cdpaisorigemmot1, nrdocmotorista1, cdpaisorigemmot2, nrdocmotorista2, nomemot1, nomemot2, cdvincmot1, cdvincmot2, dtprevini, dtprevfim, rastreadorcavalo, cdemprastrcavalo, rastreadorcarreta1, cdemprastrcarreta1, cdcidorigem, cdciddestino, cdrota, vlcarga, cdtransp, nrfonecel, cdtipooperacao, cdembarcador, nrcontrolecarga, nrfrota, distanciatotal, pesocarga, dscontroleviag1, dscontroleviag2, dscontroleviag3, dscontroleviag4, dscontroleviag5, dscontroleviag6, dscontroleviag7, dscontroleviag8, dscontroleviag9, dscontroleviag10, produtos, documentos, paradas, sensorestemperatura, nrDDDCelMot, dsnomerespviag, dsfone1respviag, dsfone2respviag, iscas, null);
        }
        
        /// <summary>
        /// Starts sgrGerarAEv8 without blocking. The result arrives later through the
        /// sgrGerarAEv8Completed event. userState is carried unchanged into the event args, so a
        /// handler can match each completion to the call that started it.
        /// </summary>
        public void sgrGerarAEv8Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, string dscontroleviag7, string dscontroleviag8, string dscontroleviag9, string dscontroleviag10, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, string nrDDDCelMot, string dsnomerespviag, string dsfone1respviag, string dsfone2respviag, sgrIsca[] iscas, object userState) {
            // The callback delegate is built on the first async call and kept in a field. Later
            // calls reuse that same instance.
            if ((this.sgrGerarAEv8OperationCompleted == null)) {
                // The delegate points at OnsgrGerarAEv8OperationCompleted, which is where the raw
                // framework result becomes the typed event.
                this.sgrGerarAEv8OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarAEv8OperationCompleted);
            }
            // InvokeAsync takes the same 54-value array as the blocking method and returns at
            // once. When the exchange ends, whether in success, fault or cancellation, the
            // framework calls the stored callback with an InvokeCompletedEventArgs. The call is
            // posted through the synchronization context captured when the operation started.
            this.InvokeAsync("sgrGerarAEv8", new object[] {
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
                        nrDDDCelMot,
                        dsnomerespviag,
                        dsfone1respviag,
                        dsfone2respviag,
                        iscas}, this.sgrGerarAEv8OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for every sgrGerarAEv8Async call on this instance. arg is the
        /// InvokeCompletedEventArgs built by the framework.
        /// </summary>
        private void OnsgrGerarAEv8OperationCompleted(object arg) {
            // With no subscriber, the result and any error are discarded silently. Nothing is
            // thrown on this path.
            if ((this.sgrGerarAEv8Completed != null)) {
                // The cast relies on the framework always passing an InvokeCompletedEventArgs to
                // callbacks registered through InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into
                // sgrGerarAEv8CompletedEventArgs. A failed call reaches the subscriber through
                // Error, not as an exception, so handlers should check Error before reading the
                // result.
                this.sgrGerarAEv8Completed(this, new sgrGerarAEv8CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as sgrGerarAEv8, but with its own SOAPAction and wrapper element name. The
        /// only change to the signature is one extra parameter, rotas, after iscas.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarAEv9", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarAEv9(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, string dscontroleviag7, string dscontroleviag8, string dscontroleviag9, string dscontroleviag10, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, string nrDDDCelMot, string dsnomerespviag, string dsfone1respviag, string dsfone2respviag, sgrIsca[] iscas, Rota[] rotas) {
            // The array holds 55 values: the 54 that sgrGerarAEv8 sends, in the same order,
            // followed by rotas. Because pairing is by position, inserting a value anywhere other
            // than its declared place would shift every later element onto the wrong parameter.
            object[] results = this.Invoke("sgrGerarAEv9", new object[] {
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
                        nrDDDCelMot,
                        dsnomerespviag,
                        dsfone1respviag,
                        dsfone2respviag,
                        iscas,
                        rotas});
            // Same unwrapping as the v8 method: element 0 is cast to sgrData, and a null stays
            // null.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Starts sgrGerarAEv9 with no user state. The only difference from the v8 forwarding
        /// overload is that rotas comes before the trailing null.
        /// </summary>
        public void sgrGerarAEv9Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, string dscontroleviag7, string dscontroleviag8, string dscontroleviag9, string dscontroleviag10, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, string nrDDDCelMot, string dsnomerespviag, string dsfone1respviag, string dsfone2respviag, sgrIsca[] iscas, Rota[] rotas) {
            // The trailing null selects the overload that takes userState. Every other argument
            // passes through in declared order.
            this.sgrGerarAEv9Async(chaveacesso, cdpas, cdcliente, cdpaisorigemcavalo, nrplacacavalo, cdpaisorigemcarreta1, nrplacacarreta1, cdpaisorigemcarreta2, nrplacacarreta2, cdpaisorigemmot1, nrdocmotorista1, cdpaisorigemmot2, nrdocmotorista2, nomemot1, nomemot2, cdvincmot1, cdvincmot2, dtprevini, dtprevfim, rastreadorcavalo, cdemprastrcavalo, rastreadorcarreta1, cdemprastrcarreta1, cdcidorigem, cdciddestino, cdrota, vlcarga, cdtransp, nrfonecel, cdtipooperacao, cdembarcador, nrcontrolecarga, nrfrota, distanciatotal, pesocarga, dscontroleviag1, dscontroleviag2, dscontroleviag3, dscontroleviag4, dscontroleviag5, dscontroleviag6, dscontroleviag7, dscontroleviag8, dscontroleviag9, dscontroleviag10, produtos, documentos, paradas, sensorestemperatura, nrDDDCelMot, dsnomerespviag, dsfone1respviag, dsfone2respviag, iscas, rotas, null);
        }
        
        /// <summary>
        /// Starts sgrGerarAEv9 without blocking and reports through sgrGerarAEv9Completed.
        /// userState is returned unchanged to that event's handler.
        /// </summary>
        public void sgrGerarAEv9Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, string dscontroleviag7, string dscontroleviag8, string dscontroleviag9, string dscontroleviag10, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, string nrDDDCelMot, string dsnomerespviag, string dsfone1respviag, string dsfone2respviag, sgrIsca[] iscas, Rota[] rotas, object userState) {
            // This operation has its own callback field, separate from the v8 one, so completions
            // of the two operations are never routed to each other's events.
            if ((this.sgrGerarAEv9OperationCompleted == null)) {
                // Built once and reused, as for the other operations. It targets
                // OnsgrGerarAEv9OperationCompleted.
                this.sgrGerarAEv9OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarAEv9OperationCompleted);
            }
            // Same 55 values as the blocking sgrGerarAEv9 call, with rotas last. The method name
            // string must match the blocking method's name, because the framework uses it to find
            // the SOAP metadata.
            this.InvokeAsync("sgrGerarAEv9", new object[] {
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
                        nrDDDCelMot,
                        dsnomerespviag,
                        dsfone1respviag,
                        dsfone2respviag,
                        iscas,
                        rotas}, this.sgrGerarAEv9OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for sgrGerarAEv9Async. It receives the InvokeCompletedEventArgs
        /// produced by the framework.
        /// </summary>
        private void OnsgrGerarAEv9OperationCompleted(object arg) {
            // The event is read once for the null check and then invoked. An unsubscribed event
            // means the outcome is lost.
            if ((this.sgrGerarAEv9Completed != null)) {
                // The framework's args carry the raw results array, the error, the cancel flag and
                // the user state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps those four values in sgrGerarAEv9CompletedEventArgs. A subscriber sees a
                // fault through Error rather than as a thrown exception.
                this.sgrGerarAEv9Completed(this, new sgrGerarAEv9CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A short operation whose request wrapper holds only chaveacesso and flsituacao.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaDominios", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaDominios(string chaveacesso, int flsituacao) {
            // Two values are sent, in declared order. flsituacao is an int, so it is always
            // written, even when it is zero.
            object[] results = this.Invoke("sgrListaDominios", new object[] {
                        chaveacesso,
                        flsituacao});
            // The reply is unwrapped the same way as in the other operations: element 0 is cast to
            // sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Starts sgrListaDominios with a null userState.
        /// </summary>
        public void sgrListaDominiosAsync(string chaveacesso, int flsituacao) {
            // Passing null as the third argument selects the overload that takes userState.
            this.sgrListaDominiosAsync(chaveacesso, flsituacao, null);
        }
        
        /// <summary>
        /// Starts sgrListaDominios without blocking. The outcome and userState come back through
        /// sgrListaDominiosCompleted.
        /// </summary>
        public void sgrListaDominiosAsync(string chaveacesso, int flsituacao, object userState) {
            // Creates the operation's callback delegate on the first async call. Later calls reuse
            // the stored instance.
            if ((this.sgrListaDominiosOperationCompleted == null)) {
                this.sgrListaDominiosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaDominiosOperationCompleted);
            }
            // Sends the same two values as the blocking call. The stored callback runs when the
            // call completes.
            this.InvokeAsync("sgrListaDominios", new object[] {
                        chaveacesso,
                        flsituacao}, this.sgrListaDominiosOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for sgrListaDominiosAsync. arg is the framework's
        /// InvokeCompletedEventArgs.
        /// </summary>
        private void OnsgrListaDominiosOperationCompleted(object arg) {
            // Without a subscriber, the outcome is discarded.
            if ((this.sgrListaDominiosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises sgrListaDominiosCompleted with the results array, error, cancel flag and
                // userState copied from the framework's args.
                this.sgrListaDominiosCompleted(this, new sgrListaDominiosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Here the access key parameter is named chaveAcesso, with a capital A, while the other
        /// operations use chaveacesso. In a wrapped literal binding the parameter name becomes the
        /// element name, so this request carries an element called chaveAcesso.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaUnidadeMedida", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaUnidadeMedida(string chaveAcesso, int cdpas, int cdcliente) {
            // Sends three values: access key, cdpas and cdcliente, in that order.
            object[] results = this.Invoke("sgrListaUnidadeMedida", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente});
            // Element 0 of the reply is cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Starts sgrListaUnidadeMedida with a null userState.
        /// </summary>
        public void sgrListaUnidadeMedidaAsync(string chaveAcesso, int cdpas, int cdcliente) {
            // The trailing null selects the four-argument overload.
            this.sgrListaUnidadeMedidaAsync(chaveAcesso, cdpas, cdcliente, null);
        }
        
        /// <summary>
        /// Starts sgrListaUnidadeMedida without blocking and reports through
        /// sgrListaUnidadeMedidaCompleted, carrying userState.
        /// </summary>
        public void sgrListaUnidadeMedidaAsync(string chaveAcesso, int cdpas, int cdcliente, object userState) {
            // The callback field is filled once and reused for every later async call of this
            // operation.
            if ((this.sgrListaUnidadeMedidaOperationCompleted == null)) {
                this.sgrListaUnidadeMedidaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaUnidadeMedidaOperationCompleted);
            }
            // Same three values as the blocking call, followed by the stored callback and the
            // caller's userState.
            this.InvokeAsync("sgrListaUnidadeMedida", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente}, this.sgrListaUnidadeMedidaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for sgrListaUnidadeMedidaAsync.
        /// </summary>
        private void OnsgrListaUnidadeMedidaOperationCompleted(object arg) {
            // The event is raised only when someone has subscribed.
            if ((this.sgrListaUnidadeMedidaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies Results, Error, Cancelled and UserState into
                // sgrListaUnidadeMedidaCompletedEventArgs and raises the event with this proxy as
                // sender.
                this.sgrListaUnidadeMedidaCompleted(this, new sgrListaUnidadeMedidaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a trip identifier (cdviagem), an nrprogramacao string and a start time. Unlike the
        /// sgrGerarAE operations, the time here is a DateTime, which XmlSerializer writes as an
        /// xs:dateTime value rather than as caller-formatted text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrIniciarControleTemperatura", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrIniciarControleTemperatura(string chaveacesso, int cdpas, int cdcliente, int cdviagem, string nrprogramacao, System.DateTime dtinicio) {
            // Sends six values in declared order, ending with dtinicio.
            object[] results = this.Invoke("sgrIniciarControleTemperatura", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem,
                        nrprogramacao,
                        dtinicio});
            // Element 0 of the reply is cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Starts sgrIniciarControleTemperatura with a null userState.
        /// </summary>
        public void sgrIniciarControleTemperaturaAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem, string nrprogramacao, System.DateTime dtinicio) {
            // The seventh argument, null, selects the overload that takes userState.
            this.sgrIniciarControleTemperaturaAsync(chaveacesso, cdpas, cdcliente, cdviagem, nrprogramacao, dtinicio, null);
        }
        
        /// <summary>
        /// Starts sgrIniciarControleTemperatura without blocking. The outcome arrives through
        /// sgrIniciarControleTemperaturaCompleted.
        /// </summary>
        public void sgrIniciarControleTemperaturaAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem, string nrprogramacao, System.DateTime dtinicio, object userState) {
            // Creates this operation's callback delegate on first use and keeps it for reuse.
            if ((this.sgrIniciarControleTemperaturaOperationCompleted == null)) {
                this.sgrIniciarControleTemperaturaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrIniciarControleTemperaturaOperationCompleted);
            }
            // Same six values as the blocking call. dtinicio is boxed into the object array and
            // serialized when the request is written.
            this.InvokeAsync("sgrIniciarControleTemperatura", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem,
                        nrprogramacao,
                        dtinicio}, this.sgrIniciarControleTemperaturaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for sgrIniciarControleTemperaturaAsync.
        /// </summary>
        private void OnsgrIniciarControleTemperaturaOperationCompleted(object arg) {
            // With no subscriber, the completion is ignored, including any error.
            if ((this.sgrIniciarControleTemperaturaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event. Subscribers must check Error and Cancelled before using
                // the result.
                this.sgrIniciarControleTemperaturaCompleted(this, new sgrIniciarControleTemperaturaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Mirrors sgrIniciarControleTemperatura, with the same identifying values, but sends an
        /// end time, dtfim, in place of the start time. It has its own SOAPAction and wrapper
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrFinalizarControleTemperatura", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrFinalizarControleTemperatura(string chaveacesso, int cdpas, int cdcliente, int cdviagem, string nrprogramacao, System.DateTime dtfim) {
            // Six values, in the same order as the start operation, with dtfim last.
            object[] results = this.Invoke("sgrFinalizarControleTemperatura", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem,
                        nrprogramacao,
                        dtfim});
            // Element 0 of the reply is cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Starts sgrFinalizarControleTemperatura with a null userState.
        /// </summary>
        public void sgrFinalizarControleTemperaturaAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem, string nrprogramacao, System.DateTime dtfim) {
            // The trailing null selects the seven-argument overload.
            this.sgrFinalizarControleTemperaturaAsync(chaveacesso, cdpas, cdcliente, cdviagem, nrprogramacao, dtfim, null);
        }
        
        /// <summary>
        /// Starts sgrFinalizarControleTemperatura without blocking. The outcome comes back through
        /// sgrFinalizarControleTemperaturaCompleted.
        /// </summary>
        public void sgrFinalizarControleTemperaturaAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem, string nrprogramacao, System.DateTime dtfim, object userState) {
            // This callback field is separate from the one used for the start operation, so each
            // operation's completions reach only its own event.
            if ((this.sgrFinalizarControleTemperaturaOperationCompleted == null)) {
                this.sgrFinalizarControleTemperaturaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrFinalizarControleTemperaturaOperationCompleted);
            }
            // Same six values as the blocking call, with the stored callback and userState.
            this.InvokeAsync("sgrFinalizarControleTemperatura", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem,
                        nrprogramacao,
                        dtfim}, this.sgrFinalizarControleTemperaturaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for sgrFinalizarControleTemperaturaAsync.
        /// </summary>
        private void OnsgrFinalizarControleTemperaturaOperationCompleted(object arg) {
            // The event is raised only when it has a subscriber.
            if ((this.sgrFinalizarControleTemperaturaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the framework's four completion values into
                // sgrFinalizarControleTemperaturaCompletedEventArgs.
                this.sgrFinalizarControleTemperaturaCompleted(this, new sgrFinalizarControleTemperaturaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Identifies a trip and an nrprogramacao string, names the existing document to replace
        /// through nrdoctroca, and sends one sgrDocumentoProdutosSeqV2 as novodocumento. The
        /// sgrGerarAE operations send the same type as an array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrTrocarNota", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrTrocarNota(string chaveacesso, int cdpas, int cdcliente, int cdviagem, string nrprogramacao, string nrdoctroca, sgrDocumentoProdutosSeqV2 novodocumento) {
            // Seven values, with the new document object last. It is serialized as a nested
            // element inside the request wrapper.
            object[] results = this.Invoke("sgrTrocarNota", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem,
                        nrprogramacao,
                        nrdoctroca,
                        novodocumento});
            // Element 0 of the reply is cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Starts sgrTrocarNota with a null userState.
        /// </summary>
        public void sgrTrocarNotaAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem, string nrprogramacao, string nrdoctroca, sgrDocumentoProdutosSeqV2 novodocumento) {
            // The trailing null selects the overload that takes userState.
            this.sgrTrocarNotaAsync(chaveacesso, cdpas, cdcliente, cdviagem, nrprogramacao, nrdoctroca, novodocumento, null);
        }
        
        /// <summary>
        /// Starts sgrTrocarNota without blocking. The result and userState come back through
        /// sgrTrocarNotaCompleted.
        /// </summary>
        public void sgrTrocarNotaAsync(string chaveacesso, int cdpas, int cdcliente, int cdviagem, string nrprogramacao, string nrdoctroca, sgrDocumentoProdutosSeqV2 novodocumento, object userState) {
            // Creates the callback delegate on the first async call and keeps it for later calls.
            if ((this.sgrTrocarNotaOperationCompleted == null)) {
                this.sgrTrocarNotaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrTrocarNotaOperationCompleted);
            }
            // Same seven values as the blocking call. novodocumento is placed in the array by
            // reference and serialized when the request is sent.
            this.InvokeAsync("sgrTrocarNota", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviagem,
                        nrprogramacao,
                        nrdoctroca,
                        novodocumento}, this.sgrTrocarNotaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for sgrTrocarNotaAsync.
        /// </summary>
        private void OnsgrTrocarNotaOperationCompleted(object arg) {
            // Without a subscriber, the completion is dropped.
            if ((this.sgrTrocarNotaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises sgrTrocarNotaCompleted with the framework's results array, error, cancel
                // flag and userState.
                this.sgrTrocarNotaCompleted(this, new sgrTrocarNotaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes both an int cdprogramacao and a string nrprogramacao, alongside the access key,
        /// cdpas and cdcliente. Both are always sent, and cdprogramacao goes out even when it is
        /// zero.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRetornaProgramacao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRetornaProgramacao(string chaveacesso, int cdpas, int cdcliente, int cdprogramacao, string nrprogramacao) {
            // Five values, in declared order.
            object[] results = this.Invoke("sgrRetornaProgramacao", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdprogramacao,
                        nrprogramacao});
            // Element 0 of the reply is cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Starts sgrRetornaProgramacao with a null userState.
        /// </summary>
        public void sgrRetornaProgramacaoAsync(string chaveacesso, int cdpas, int cdcliente, int cdprogramacao, string nrprogramacao) {
            // The trailing null selects the six-argument overload.
            this.sgrRetornaProgramacaoAsync(chaveacesso, cdpas, cdcliente, cdprogramacao, nrprogramacao, null);
        }
        
        /// <summary>
        /// Starts sgrRetornaProgramacao without blocking. The outcome comes back through
        /// sgrRetornaProgramacaoCompleted.
        /// </summary>
        public void sgrRetornaProgramacaoAsync(string chaveacesso, int cdpas, int cdcliente, int cdprogramacao, string nrprogramacao, object userState) {
            // Creates the callback delegate once per instance for this operation.
            if ((this.sgrRetornaProgramacaoOperationCompleted == null)) {
                this.sgrRetornaProgramacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRetornaProgramacaoOperationCompleted);
            }
            // Same five values as the blocking call, plus the stored callback and userState.
            this.InvokeAsync("sgrRetornaProgramacao", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdprogramacao,
                        nrprogramacao}, this.sgrRetornaProgramacaoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for sgrRetornaProgramacaoAsync.
        /// </summary>
        private void OnsgrRetornaProgramacaoOperationCompleted(object arg) {
            // The event is raised only when a subscriber exists.
            if ((this.sgrRetornaProgramacaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies Results, Error, Cancelled and UserState into
                // sgrRetornaProgramacaoCompletedEventArgs.
                this.sgrRetornaProgramacaoCompleted(this, new sgrRetornaProgramacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a pair of DateTime values, dtinicial and dtfinal, plus cdviagem and nrprogramacao.
        /// Both dates are serialized as xs:dateTime values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRetornaTrocaVeic", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRetornaTrocaVeic(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdviagem, string nrprogramacao) {
            // Seven values. dtinicial comes before dtfinal, matching the declared order, so
            // swapping the arguments at the call site would swap them in the request.
            object[] results = this.Invoke("sgrRetornaTrocaVeic", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdviagem,
                        nrprogramacao});
            // Element 0 of the reply is cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Starts sgrRetornaTrocaVeic with no user state. The completion's UserState will be null.
        /// </summary>
        public void sgrRetornaTrocaVeicAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdviagem, string nrprogramacao) {
            // Appends null as an eighth argument, which selects the overload that takes userState.
            // The other seven values keep their declared order.
            this.sgrRetornaTrocaVeicAsync(chaveacesso, cdpas, cdcliente, dtinicial, dtfinal, cdviagem, nrprogramacao, null);
        }
    }

}
