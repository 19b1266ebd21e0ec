/*
 * Calls remote SOAP operations over HTTP and returns an sgrData reply for each one. There are
 * lookup operations and four versions of a create request. An operation is exposed as a blocking
 * method and as Async methods. The blocking method passes its arguments to Invoke and casts the
 * first returned object. The Async methods pass the same arguments to InvokeAsync with a
 * completion callback. Per operation there is a SendOrPostCallback field, created on first async
 * use and then reused, and an event that the matching On...OperationCompleted method raises with
 * typed args. The create versions differ by added scalar parameters and by the element type of the
 * documentos array, so a caller must pick the method whose parameter list the remote side expects.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Runs when an asynchronous sgrListaModelosGeral call finishes. It turns the untyped
        /// callback argument into the event's typed args and raises sgrListaModelosGeralCompleted.
        /// </summary>
        private void OnsgrListaModelosGeralOperationCompleted(object arg) {
            // If no one has subscribed, the finished call's result, error and cancel flag are
            // dropped, and nothing is thrown here.
            if ((this.sgrListaModelosGeralCompleted != null)) {
                // The base class posts an InvokeCompletedEventArgs as the callback argument, so
                // this cast holds for callbacks registered through InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged. A failed remote
                // call reaches handlers through Error instead of being thrown at this point.
                this.sgrListaModelosGeralCompleted(this, new sgrListaModelosGeralCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The first attribute argument is the SOAPAction header value. With Literal use and
        /// Wrapped style, the arguments are written as child elements of a wrapper element named
        /// after the operation, in the request namespace given here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaPontosApoioCliente", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaPontosApoioCliente(string chaveacesso, int cdcli) {
            // Invoke finds this method's metadata by the name string and writes the array by
            // position. The array order must therefore follow the parameter order: chaveacesso
            // first, then cdcli. A SOAP fault from the server comes back as a SoapException thrown
            // from this call.
            object[] results = this.Invoke("sgrListaPontosApoioCliente", new object[] {
                        chaveacesso,
                        cdcli});
            // The operation's return value is the first element of the results array. A null reply
            // passes through as null, while an object of another type would make this cast throw
            // InvalidCastException.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Starts the call with a null userState. Handlers then receive null in UserState and
        /// cannot tell this call apart from others started the same way.
        /// </summary>
        public void sgrListaPontosApoioClienteAsync(string chaveacesso, int cdcli) {
            this.sgrListaPontosApoioClienteAsync(chaveacesso, cdcli, null);
        }
        
        /// <summary>
        /// Returns at once; the reply arrives later through sgrListaPontosApoioClienteCompleted.
        /// userState is handed back untouched in the event args so a handler can match a reply to
        /// its request.
        /// </summary>
        public void sgrListaPontosApoioClienteAsync(string chaveacesso, int cdcli, object userState) {
            // The callback delegate is built on the first async call and reused by every later
            // call on this instance, so repeated calls don't create new delegates.
            if ((this.sgrListaPontosApoioClienteOperationCompleted == null)) {
                this.sgrListaPontosApoioClienteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaPontosApoioClienteOperationCompleted);
            }
            // Uses the same name and argument order as the blocking form. The base class calls the
            // callback once the exchange ends, whether it succeeded or failed.
            this.InvokeAsync("sgrListaPontosApoioCliente", new object[] {
                        chaveacesso,
                        cdcli}, this.sgrListaPontosApoioClienteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for sgrListaPontosApoioCliente. The typed event is raised only when it
        /// has subscribers.
        /// </summary>
        private void OnsgrListaPontosApoioClienteOperationCompleted(object arg) {
            if ((this.sgrListaPontosApoioClienteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args receive the raw Results array, where the sgrData reply sits at
                // index 0, just as in the blocking form.
                this.sgrListaPontosApoioClienteCompleted(this, new sgrListaPontosApoioClienteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The date window is typed as DateTime here, so the serializer formats dtIni and dtFim
        /// itself. In the create requests below, the dates are strings instead.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaVeicViagAtraso", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaVeicViagAtraso(string chaveacesso, int cdcli, System.DateTime dtIni, System.DateTime dtFim, int cdTransp, int cdCidOrig, int cdCidDestDocumento) {
            // Sends seven values in this order: chaveacesso, cdcli, dtIni, dtFim, cdTransp,
            // cdCidOrig, cdCidDestDocumento. Position decides the element name, so swapping two
            // int entries would still serialize but would write each value under the other's name.
            object[] results = this.Invoke("sgrListaVeicViagAtraso", new object[] {
                        chaveacesso,
                        cdcli,
                        dtIni,
                        dtFim,
                        cdTransp,
                        cdCidOrig,
                        cdCidDestDocumento});
            // Only index 0 is read. The cast follows the same null and type rules as the other
            // blocking methods.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards the seven values unchanged, with userState set to null.
        /// </summary>
        public void sgrListaVeicViagAtrasoAsync(string chaveacesso, int cdcli, System.DateTime dtIni, System.DateTime dtFim, int cdTransp, int cdCidOrig, int cdCidDestDocumento) {
            this.sgrListaVeicViagAtrasoAsync(chaveacesso, cdcli, dtIni, dtFim, cdTransp, cdCidOrig, cdCidDestDocumento, null);
        }
        
        /// <summary>
        /// Creates the shared callback on first use, then starts the call without blocking. The
        /// reply is raised as sgrListaVeicViagAtrasoCompleted.
        /// </summary>
        public void sgrListaVeicViagAtrasoAsync(string chaveacesso, int cdcli, System.DateTime dtIni, System.DateTime dtFim, int cdTransp, int cdCidOrig, int cdCidDestDocumento, object userState) {
            if ((this.sgrListaVeicViagAtrasoOperationCompleted == null)) {
                this.sgrListaVeicViagAtrasoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaVeicViagAtrasoOperationCompleted);
            }
            // This array must mirror the blocking method's order so that both forms send the same
            // request.
            this.InvokeAsync("sgrListaVeicViagAtraso", new object[] {
                        chaveacesso,
                        cdcli,
                        dtIni,
                        dtFim,
                        cdTransp,
                        cdCidOrig,
                        cdCidDestDocumento}, this.sgrListaVeicViagAtrasoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises sgrListaVeicViagAtrasoCompleted only when it has subscribers. Error and Cancelled
        /// travel in the args rather than being thrown here.
        /// </summary>
        private void OnsgrListaVeicViagAtrasoOperationCompleted(object arg) {
            if ((this.sgrListaVeicViagAtrasoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrListaVeicViagAtrasoCompleted(this, new sgrListaVeicViagAtrasoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lookup taking the access key and a single DateTime base point, with the same binding
        /// settings as the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaAtualizacoes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaAtualizacoes(string chaveacesso, System.DateTime dtBase) {
            // Sends chaveacesso then dtBase, matching the parameter list that Invoke reads from
            // this method.
            object[] results = this.Invoke("sgrListaAtualizacoes", new object[] {
                        chaveacesso,
                        dtBase});
            // Returns the first result as sgrData, or null when the reply carries no value.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Starts sgrListaAtualizacoes with a null userState.
        /// </summary>
        public void sgrListaAtualizacoesAsync(string chaveacesso, System.DateTime dtBase) {
            this.sgrListaAtualizacoesAsync(chaveacesso, dtBase, null);
        }
        
        /// <summary>
        /// Uses the same lazy callback setup as the other Async methods. The
        /// sgrListaAtualizacoesOperationCompleted field serves this operation only, so completions
        /// of different operations never share a handler.
        /// </summary>
        public void sgrListaAtualizacoesAsync(string chaveacesso, System.DateTime dtBase, object userState) {
            if ((this.sgrListaAtualizacoesOperationCompleted == null)) {
                this.sgrListaAtualizacoesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaAtualizacoesOperationCompleted);
            }
            // Sends without blocking. The base class posts the completion through the
            // SynchronizationContext that was current when this call started.
            this.InvokeAsync("sgrListaAtualizacoes", new object[] {
                        chaveacesso,
                        dtBase}, this.sgrListaAtualizacoesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the untyped completion argument into sgrListaAtualizacoesCompletedEventArgs and
        /// raises the event if it has handlers.
        /// </summary>
        private void OnsgrListaAtualizacoesOperationCompleted(object arg) {
            if ((this.sgrListaAtualizacoesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrListaAtualizacoesCompleted(this, new sgrListaAtualizacoesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Version 2 create request with 37 arguments, ending with four arrays: sgrProduto,
        /// sgrDocumentoProdutos, sgrPontoApoioViagem and sgrSensorTemperatura. dtprevini and
        /// dtprevfim are strings, so their text format is whatever the caller supplies; nothing
        /// here checks or converts it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarAEv2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarAEv2(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, sgrProduto[] produtos, sgrDocumentoProdutos[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            // Values go out in declaration order. First come the access key, cdpas and cdcliente.
            // Then cavalo, carreta1 and carreta2, each as a country code followed by a plate
            // string, and the two motorista entries as a country code plus a document string.
            // These are followed by names, link codes, dates, tracker pairs, cities, route, cargo
            // value and the remaining codes, with the four arrays last.
            object[] results = this.Invoke("sgrGerarAEv2", new object[] {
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
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura});
            // Reads the reply from index 0 and casts it to sgrData, with the same rules as the
            // lookups.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Starts sgrGerarAEv2 with a null userState and forwards all 37 values in the same order.
        /// </summary>
        public void sgrGerarAEv2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, sgrProduto[] produtos, sgrDocumentoProdutos[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            this.sgrGerarAEv2Async(chaveacesso, cdpas, cdcliente, cdpaisorigemcavalo, nrplacacavalo, cdpaisorigemcarreta1, nrplacacarreta1, cdpaisorigemcarreta2, nrplacacarreta2, cdpaisorigemmot1, nrdocmotorista1, cdpaisorigemmot2, nrdocmotorista2, nomemot1, nomemot2, cdvincmot1, cdvincmot2, dtprevini, dtprevfim, rastreadorcavalo, cdemprastrcavalo, rastreadorcarreta1, cdemprastrcarreta1, cdcidorigem, cdciddestino, cdrota, vlcarga, cdtransp, nrfonecel, cdtipooperacao, cdembarcador, nrcontrolecarga, nrfrota, produtos, documentos, paradas, sensorestemperatura, null);
        }
        
        /// <summary>
        /// userState is an extra client-side parameter. It is not put into the request array and
        /// only comes back in the completion args.
        /// </summary>
        public void sgrGerarAEv2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, sgrProduto[] produtos, sgrDocumentoProdutos[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, object userState) {
            if ((this.sgrGerarAEv2OperationCompleted == null)) {
                this.sgrGerarAEv2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarAEv2OperationCompleted);
            }
            // Must list the same 37 values in the same order as the blocking sgrGerarAEv2 so both
            // paths build the same request.
            this.InvokeAsync("sgrGerarAEv2", new object[] {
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
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura}, this.sgrGerarAEv2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises sgrGerarAEv2Completed when it has subscribers, passing the raw results whose
        /// index 0 holds the sgrData reply.
        /// </summary>
        private void OnsgrGerarAEv2OperationCompleted(object arg) {
            if ((this.sgrGerarAEv2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrGerarAEv2Completed(this, new sgrGerarAEv2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Version 3 adds decimal distanciatotal after nrfrota, for 38 arguments, and types
        /// documentos as sgrDocumentoProdutosSeq[] instead of sgrDocumentoProdutos[]. A caller
        /// moving from version 2 must change both the argument list and the document array type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarAEv3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarAEv3(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, sgrProduto[] produtos, sgrDocumentoProdutosSeq[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            // distanciatotal is the 34th value, just before produtos. Its place in the array
            // decides which parameter name it is written under, so it must stay there.
            object[] results = this.Invoke("sgrGerarAEv3", new object[] {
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
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura});
            // Same index-0 cast as the other blocking methods.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards all 38 values with a null userState.
        /// </summary>
        public void sgrGerarAEv3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, sgrProduto[] produtos, sgrDocumentoProdutosSeq[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            this.sgrGerarAEv3Async(chaveacesso, cdpas, cdcliente, cdpaisorigemcavalo, nrplacacavalo, cdpaisorigemcarreta1, nrplacacarreta1, cdpaisorigemcarreta2, nrplacacarreta2, cdpaisorigemmot1, nrdocmotorista1, cdpaisorigemmot2, nrdocmotorista2, nomemot1, nomemot2, cdvincmot1, cdvincmot2, dtprevini, dtprevfim, rastreadorcavalo, cdemprastrcavalo, rastreadorcarreta1, cdemprastrcarreta1, cdcidorigem, cdciddestino, cdrota, vlcarga, cdtransp, nrfonecel, cdtipooperacao, cdembarcador, nrcontrolecarga, nrfrota, distanciatotal, produtos, documentos, paradas, sensorestemperatura, null);
        }
        
        /// <summary>
        /// Creates sgrGerarAEv3OperationCompleted on first use and starts the call without waiting.
        /// </summary>
        public void sgrGerarAEv3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, sgrProduto[] produtos, sgrDocumentoProdutosSeq[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, object userState) {
            if ((this.sgrGerarAEv3OperationCompleted == null)) {
                this.sgrGerarAEv3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarAEv3OperationCompleted);
            }
            // Keeps distanciatotal between nrfrota and produtos, as in the blocking form.
            this.InvokeAsync("sgrGerarAEv3", new object[] {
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
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura}, this.sgrGerarAEv3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises sgrGerarAEv3Completed only when handlers are attached.
        /// </summary>
        private void OnsgrGerarAEv3OperationCompleted(object arg) {
            if ((this.sgrGerarAEv3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrGerarAEv3Completed(this, new sgrGerarAEv3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Version 4 adds decimal pesocarga right after distanciatotal, for 39 arguments, and types
        /// documentos as sgrDocumentoProdutosSeqV2[].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarAEv4", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarAEv4(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            // The last values are ordered as follows: nrfrota is 33, distanciatotal 34, pesocarga
            // 35, produtos 36, documentos 37, paradas 38 and sensorestemperatura 39.
            object[] results = this.Invoke("sgrGerarAEv4", new object[] {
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
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura});
            // Index 0 of the results holds the sgrData reply.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards all 39 values with a null userState.
        /// </summary>
        public void sgrGerarAEv4Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            this.sgrGerarAEv4Async(chaveacesso, cdpas, cdcliente, cdpaisorigemcavalo, nrplacacavalo, cdpaisorigemcarreta1, nrplacacarreta1, cdpaisorigemcarreta2, nrplacacarreta2, cdpaisorigemmot1, nrdocmotorista1, cdpaisorigemmot2, nrdocmotorista2, nomemot1, nomemot2, cdvincmot1, cdvincmot2, dtprevini, dtprevfim, rastreadorcavalo, cdemprastrcavalo, rastreadorcarreta1, cdemprastrcarreta1, cdcidorigem, cdciddestino, cdrota, vlcarga, cdtransp, nrfonecel, cdtipooperacao, cdembarcador, nrcontrolecarga, nrfrota, distanciatotal, pesocarga, produtos, documentos, paradas, sensorestemperatura, null);
        }
        
        /// <summary>
        /// Same lazy callback setup, stored in the sgrGerarAEv4OperationCompleted field.
        /// </summary>
        public void sgrGerarAEv4Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, object userState) {
            if ((this.sgrGerarAEv4OperationCompleted == null)) {
                this.sgrGerarAEv4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarAEv4OperationCompleted);
            }
            // Must match the 39-value order of the blocking sgrGerarAEv4.
            this.InvokeAsync("sgrGerarAEv4", new object[] {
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
                        produtos,
                        documentos,
                        paradas,
                        sensorestemperatura}, this.sgrGerarAEv4OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises sgrGerarAEv4Completed with the results, error, cancel flag and user state.
        /// </summary>
        private void OnsgrGerarAEv4OperationCompleted(object arg) {
            if ((this.sgrGerarAEv4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrGerarAEv4Completed(this, new sgrGerarAEv4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Version 5 adds six strings, dscontroleviag1 through dscontroleviag6, after pesocarga,
        /// for 45 arguments in all. documentos keeps the sgrDocumentoProdutosSeqV2 type from
        /// version 4.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarAEv5", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarAEv5(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            // The six dscontroleviag values take places 36 to 41. This moves produtos to 42,
            // documentos to 43, paradas to 44 and sensorestemperatura to 45.
            object[] results = this.Invoke("sgrGerarAEv5", new object[] {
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
                        sensorestemperatura});
            // Reads the reply from index 0, as every other blocking method does.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous entry for version 5, taking the same 45 parameters as the blocking form.
        /// </summary>
        public void sgrGerarAEv5Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, string dscontroleviag1, string dscontroleviag2, string dscontroleviag3, string dscontroleviag4, string dscontroleviag5, string dscontroleviag6, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura) {
            // Passes the 45 values on in order and adds null as the userState argument of the
            // longer overload.
            this.sgrGerarAEv5Async(chaveacesso, cdpas, cdcliente, cdpaisorigemcavalo, nrplacacavalo, cdpaisorigemcarreta1, nrplacacarreta1, cdpaisorigemcarreta2, nrplacacarreta2, cdpaisorigemmot1, nrdocmotorista1, cdpaisorigemmot2, nrdocmotorista2, nomemot1, nomemot2, cdvincmot1, cdvincmot2, dtprevini, dtprevfim, rastreadorcavalo, cdemprastrcavalo, rastreadorcarreta1, cdemprastrcarreta1, cdcidorigem, cdciddestino, cdrota, vlcarga, cdtransp, nrfonecel, cdtipooperacao, cdembarcador, nrcontrolecarga, nrfrota, distanciatotal, pesocarga, dscontroleviag1, dscontroleviag2, dscontroleviag3, dscontroleviag4, dscontroleviag5, dscontroleviag6, produtos, documentos, paradas, sensorestemperatura, null);
        }
    }
}
