/*
 * Exposes a set of remote SOAP operations as ordinary C# calls on a client proxy. Each operation
 * has a blocking method that calls Invoke and casts the first result, plus an Async pair that
 * starts the same call without blocking, and a private handler that turns the raw callback
 * argument into typed completion args. The blocking and async variants share one wire contract
 * through the operation name string, which has to match the attributed blocking method so the base
 * class can find the serialization settings. Every async operation keeps one lazily built
 * SendOrPostCallback in an instance field. Async results and faults reach callers only through the
 * matching Completed handler, which must be subscribed before the reply arrives.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the sgrRetornaTrocaVeic call and returns at once. The seven values go out in
        /// parameter order. userState comes back unchanged in the completion args, so a caller can
        /// match replies to the calls that caused them. A non-null userState should be unique among
        /// calls still pending on this instance, because the base class keys the pending operation
        /// on it.
        /// </summary>
        public void sgrRetornaTrocaVeicAsync(string chaveacesso, int cdpas, int cdcliente, System.DateTime dtinicial, System.DateTime dtfinal, int cdviagem, string nrprogramacao, object userState) {
            // The callback delegate is created on the first async call and then kept, so later
            // calls reuse one delegate instead of allocating a new one each time.
            if ((this.sgrRetornaTrocaVeicOperationCompleted == null)) {
                this.sgrRetornaTrocaVeicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRetornaTrocaVeicOperationCompleted);
            }
            // When the reply arrives, InvokeAsync posts the callback through the synchronization
            // context captured at this call, so a call started on a UI thread completes back on
            // that thread. The DateTime arguments here are formatted by the XML serializer, unlike
            // the string dates passed to sgrGerarAEv4S.
            this.InvokeAsync("sgrRetornaTrocaVeic", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        dtinicial,
                        dtfinal,
                        cdviagem,
                        nrprogramacao}, this.sgrRetornaTrocaVeicOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the posted completion from the base class, which passes an
        /// InvokeCompletedEventArgs as the untyped argument; the cast below relies on that.
        /// </summary>
        private void OnsgrRetornaTrocaVeicOperationCompleted(object arg) {
            // If no handler is subscribed, the reply is dropped without any trace, including a
            // fault carried in Error.
            if ((this.sgrRetornaTrocaVeicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the operation's own args
                // type. A server fault or a cancellation reaches the subscriber here instead of
                // being thrown to whoever called the Async method.
                this.sgrRetornaTrocaVeicCompleted(this, new sgrRetornaTrocaVeicCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The binding is document/literal, wrapped. The three arguments become child elements of a
        /// wrapper named after the operation, and each element takes its C# parameter name, so
        /// renaming a parameter here changes the request the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaTipoServico", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaTipoServico(string chaveacesso, int cdpas, int cdcliente) {
            // Invoke blocks until the response has been read and deserialized. A SOAP fault from
            // the server surfaces as an exception, not as a returned value.
            object[] results = this.Invoke("sgrListaTipoServico", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente});
            // The operation's return value is always at index 0 of the results array. If the
            // deserialized value is null, the cast passes it through as null.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState. Callers that run several of these calls at once and need
        /// to tell the replies apart should use the overload that takes a state object.
        /// </summary>
        public void sgrListaTipoServicoAsync(string chaveacesso, int cdpas, int cdcliente) {
            this.sgrListaTipoServicoAsync(chaveacesso, cdpas, cdcliente, null);
        }
        
        /// <summary>
        /// Same wire request as the blocking sgrListaTipoServico, but the result is delivered to
        /// the sgrListaTipoServicoCompleted handler instead of being returned.
        /// </summary>
        public void sgrListaTipoServicoAsync(string chaveacesso, int cdpas, int cdcliente, object userState) {
            if ((this.sgrListaTipoServicoOperationCompleted == null)) {
                this.sgrListaTipoServicoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaTipoServicoOperationCompleted);
            }
            // The operation name string must equal the blocking method's name, because the base
            // class looks up the SOAP attribute and parameter layout by that name. The async
            // method carries no attribute of its own.
            this.InvokeAsync("sgrListaTipoServico", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente}, this.sgrListaTipoServicoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised on the captured context. A subscriber reads the result, or the failure, from the
        /// typed args built below.
        /// </summary>
        private void OnsgrListaTipoServicoOperationCompleted(object arg) {
            if ((this.sgrListaTipoServicoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrListaTipoServicoCompleted(this, new sgrListaTipoServicoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// nrdoc and nrcnpjcpf travel as text and are sent as given. A null string is left out of
        /// the request rather than sent as an empty element, while the int codes are always
        /// written, as 0 if the caller passes 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrCancelarDocumento", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrCancelarDocumento(string chaveacesso, int cdpas, int cdcliente, int cdviag, string nrdoc, string nrcnpjcpf, int cddoc) {
            // Argument order must mirror the parameter list exactly. cdpas, cdcliente, cdviag and
            // cddoc are all ints, so swapping two of them compiles and serializes under the wrong
            // element names without any error.
            object[] results = this.Invoke("sgrCancelarDocumento", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviag,
                        nrdoc,
                        nrcnpjcpf,
                        cddoc});
            // A cancellation result arrives as whatever the server returns in its response body,
            // deserialized into sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards all seven arguments with a null userState.
        /// </summary>
        public void sgrCancelarDocumentoAsync(string chaveacesso, int cdpas, int cdcliente, int cdviag, string nrdoc, string nrcnpjcpf, int cddoc) {
            this.sgrCancelarDocumentoAsync(chaveacesso, cdpas, cdcliente, cdviag, nrdoc, nrcnpjcpf, cddoc, null);
        }
        
        /// <summary>
        /// Reuses one cached callback for every sgrCancelarDocumento async call made on this
        /// instance.
        /// </summary>
        public void sgrCancelarDocumentoAsync(string chaveacesso, int cdpas, int cdcliente, int cdviag, string nrdoc, string nrcnpjcpf, int cddoc, object userState) {
            if ((this.sgrCancelarDocumentoOperationCompleted == null)) {
                this.sgrCancelarDocumentoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrCancelarDocumentoOperationCompleted);
            }
            // The array must list the values in the same order as the blocking method's
            // parameters, because they are matched to its metadata by position, not by name.
            this.InvokeAsync("sgrCancelarDocumento", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdviag,
                        nrdoc,
                        nrcnpjcpf,
                        cddoc}, this.sgrCancelarDocumentoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscribed sgrCancelarDocumentoCompleted handler, the outcome of an async
        /// cancellation is never seen by the caller.
        /// </summary>
        private void OnsgrCancelarDocumentoOperationCompleted(object arg) {
            if ((this.sgrCancelarDocumentoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrCancelarDocumentoCompleted(this, new sgrCancelarDocumentoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The largest request here, with forty values: scalar codes, plates, driver data, route,
        /// cargo figures, four arrays of complex types and a final cdprogramacao. dtprevini and
        /// dtprevfim are plain strings, so their date format is entirely up to the caller. The
        /// decimals keep their digits as given; for example, vlcarga of 1234.50 is written as
        /// 1234.50.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarAEv4S", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarAEv4S(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, int cdprogramacao) {
            // Positional order is critical here. cdcidorigem, cdciddestino and cdrota are adjacent
            // ints, and swapping any two of them serializes quietly under the wrong element names.
            // Value-type arguments such as cdpaisorigemcarreta2 are always sent, as 0 when unused,
            // while null strings and null arrays are omitted from the request.
            object[] results = this.Invoke("sgrGerarAEv4S", new object[] {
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
                        sensorestemperatura,
                        cdprogramacao});
            // Like the other sgrData operations, the result is taken only from index 0.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Passes all forty arguments through with a null userState. A new parameter must be
        /// threaded through this overload, the next one, the array and the blocking method alike.
        /// </summary>
        public void sgrGerarAEv4SAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, int cdprogramacao) {
            this.sgrGerarAEv4SAsync(chaveacesso, cdpas, cdcliente, cdpaisorigemcavalo, nrplacacavalo, cdpaisorigemcarreta1, nrplacacarreta1, cdpaisorigemcarreta2, nrplacacarreta2, cdpaisorigemmot1, nrdocmotorista1, cdpaisorigemmot2, nrdocmotorista2, nomemot1, nomemot2, cdvincmot1, cdvincmot2, dtprevini, dtprevfim, rastreadorcavalo, cdemprastrcavalo, rastreadorcarreta1, cdemprastrcarreta1, cdcidorigem, cdciddestino, cdrota, vlcarga, cdtransp, nrfonecel, cdtipooperacao, cdembarcador, nrcontrolecarga, nrfrota, distanciatotal, pesocarga, produtos, documentos, paradas, sensorestemperatura, cdprogramacao, null);
        }
        
        /// <summary>
        /// Starts the forty-value request without blocking. The arrays are read when the request is
        /// serialized, so changing them before the call completes can affect what is sent.
        /// </summary>
        public void sgrGerarAEv4SAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigemcavalo, string nrplacacavalo, int cdpaisorigemcarreta1, string nrplacacarreta1, int cdpaisorigemcarreta2, string nrplacacarreta2, int cdpaisorigemmot1, string nrdocmotorista1, int cdpaisorigemmot2, string nrdocmotorista2, string nomemot1, string nomemot2, string cdvincmot1, string cdvincmot2, string dtprevini, string dtprevfim, string rastreadorcavalo, int cdemprastrcavalo, string rastreadorcarreta1, int cdemprastrcarreta1, int cdcidorigem, int cdciddestino, int cdrota, decimal vlcarga, int cdtransp, string nrfonecel, int cdtipooperacao, int cdembarcador, string nrcontrolecarga, string nrfrota, decimal distanciatotal, decimal pesocarga, sgrProduto[] produtos, sgrDocumentoProdutosSeqV2[] documentos, sgrPontoApoioViagem[] paradas, sgrSensorTemperatura[] sensorestemperatura, int cdprogramacao, object userState) {
            // The delegate is built once and cached in the instance field for reuse by later
            // sgrGerarAEv4S calls.
            if ((this.sgrGerarAEv4SOperationCompleted == null)) {
                this.sgrGerarAEv4SOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarAEv4SOperationCompleted);
            }
            // This list must stay identical in content and order to the one in the blocking
            // sgrGerarAEv4S, because both are serialized against that method's parameter metadata.
            this.InvokeAsync("sgrGerarAEv4S", new object[] {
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
                        sensorestemperatura,
                        cdprogramacao}, this.sgrGerarAEv4SOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the raw completion into sgrGerarAEv4SCompletedEventArgs for the subscriber.
        /// </summary>
        private void OnsgrGerarAEv4SOperationCompleted(object arg) {
            // With no handler attached, both the result and any fault from this large request are
            // lost.
            if ((this.sgrGerarAEv4SCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrGerarAEv4SCompleted(this, new sgrGerarAEv4SCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The foto bytes are sent as base64 text inside the XML, which grows the payload by about
        /// a third; for example, a 3,000-byte image becomes 4,000 characters. cdVeiculo and cdcli
        /// keep their exact casing as element names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAtualizaFotoVeic", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAtualizaFotoVeic(string chaveacesso, int cdpas, int cdVeiculo, int cdcli, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] foto) {
            // Five values in parameter order, with the byte array last, as the binding declares.
            object[] results = this.Invoke("sgrAtualizaFotoVeic", new object[] {
                        chaveacesso,
                        cdpas,
                        cdVeiculo,
                        cdcli,
                        foto});
            // The update's outcome is whatever sgrData the server returns; no local check is made
            // on it.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void sgrAtualizaFotoVeicAsync(string chaveacesso, int cdpas, int cdVeiculo, int cdcli, byte[] foto) {
            this.sgrAtualizaFotoVeicAsync(chaveacesso, cdpas, cdVeiculo, cdcli, foto, null);
        }
        
        /// <summary>
        /// Starts the photo upload without blocking. The whole base64 body is produced from the
        /// array passed in.
        /// </summary>
        public void sgrAtualizaFotoVeicAsync(string chaveacesso, int cdpas, int cdVeiculo, int cdcli, byte[] foto, object userState) {
            if ((this.sgrAtualizaFotoVeicOperationCompleted == null)) {
                this.sgrAtualizaFotoVeicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAtualizaFotoVeicOperationCompleted);
            }
            // The name string ties this call to the base64 setting declared on the blocking
            // method's foto parameter.
            this.InvokeAsync("sgrAtualizaFotoVeic", new object[] {
                        chaveacesso,
                        cdpas,
                        cdVeiculo,
                        cdcli,
                        foto}, this.sgrAtualizaFotoVeicOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the photo upload result or fault to sgrAtualizaFotoVeicCompleted, if a handler
        /// is attached.
        /// </summary>
        private void OnsgrAtualizaFotoVeicOperationCompleted(object arg) {
            if ((this.sgrAtualizaFotoVeicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAtualizaFotoVeicCompleted(this, new sgrAtualizaFotoVeicCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The element here is named cdViag, while sgrCancelarDocumento uses cdviag. XML names are
        /// case-sensitive, so each spelling has to match its own operation's schema.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelNaoConformidadesPorViagem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelNaoConformidadesPorViagem(string chaveacesso, int cdpas, int cdcliente, int cdViag) {
            // Four values in parameter order. The three leading ones follow the common
            // chaveacesso, cdpas, cdcliente pattern.
            object[] results = this.Invoke("sgrRelNaoConformidadesPorViagem", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdViag});
            // Returns the deserialized sgrData from index 0.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void sgrRelNaoConformidadesPorViagemAsync(string chaveacesso, int cdpas, int cdcliente, int cdViag) {
            this.sgrRelNaoConformidadesPorViagemAsync(chaveacesso, cdpas, cdcliente, cdViag, null);
        }
        
        /// <summary>
        /// Same request as the blocking sgrRelNaoConformidadesPorViagem, delivered asynchronously.
        /// </summary>
        public void sgrRelNaoConformidadesPorViagemAsync(string chaveacesso, int cdpas, int cdcliente, int cdViag, object userState) {
            if ((this.sgrRelNaoConformidadesPorViagemOperationCompleted == null)) {
                this.sgrRelNaoConformidadesPorViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelNaoConformidadesPorViagemOperationCompleted);
            }
            // The name string must match the blocking method for the metadata lookup to succeed.
            this.InvokeAsync("sgrRelNaoConformidadesPorViagem", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdViag}, this.sgrRelNaoConformidadesPorViagemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the report result to sgrRelNaoConformidadesPorViagemCompleted, if a handler is
        /// attached.
        /// </summary>
        private void OnsgrRelNaoConformidadesPorViagemOperationCompleted(object arg) {
            if ((this.sgrRelNaoConformidadesPorViagemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrRelNaoConformidadesPorViagemCompleted(this, new sgrRelNaoConformidadesPorViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is the only operation that returns sgrRetornoWsQuavito instead of sgrData, so its
        /// completion args expose a different result type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarAEWeltara", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrRetornoWsQuavito sgrGerarAEWeltara([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ViajeQuavito viaje) {
            // The single argument is a whole object graph under one element. Because of
            // IsNullable=true, a null viaje is sent as an element marked nil rather than being
            // left out.
            object[] results = this.Invoke("sgrGerarAEWeltara", new object[] {
                        viaje});
            // The cast targets sgrRetornoWsQuavito, so a response shaped as sgrData would not fit
            // this signature.
            return ((sgrRetornoWsQuavito)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void sgrGerarAEWeltaraAsync(ViajeQuavito viaje) {
            this.sgrGerarAEWeltaraAsync(viaje, null);
        }
        
        /// <summary>
        /// Starts the sgrGerarAEWeltara request; the whole viaje graph is serialized when the
        /// request is written.
        /// </summary>
        public void sgrGerarAEWeltaraAsync(ViajeQuavito viaje, object userState) {
            if ((this.sgrGerarAEWeltaraOperationCompleted == null)) {
                this.sgrGerarAEWeltaraOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarAEWeltaraOperationCompleted);
            }
            // A one-element array, since the operation takes only the viaje object.
            this.InvokeAsync("sgrGerarAEWeltara", new object[] {
                        viaje}, this.sgrGerarAEWeltaraOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds sgrGerarAEWeltaraCompletedEventArgs, whose result is the sgrRetornoWsQuavito type
        /// rather than sgrData.
        /// </summary>
        private void OnsgrGerarAEWeltaraOperationCompleted(object arg) {
            if ((this.sgrGerarAEWeltaraCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrGerarAEWeltaraCompleted(this, new sgrGerarAEWeltaraCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Here chaveacesso comes last instead of first, and the file bytes come first as base64
        /// text. Call sites and the array below must follow this order, not the usual one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrCheckListAnexarDocs", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrCheckListAnexarDocs([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] arquivo, string extensao, int cdSolic, string chaveacesso) {
            // Order is arquivo, extensao, cdSolic, chaveacesso, as in the parameter list. extensao
            // is sent as the caller gives it, with no normalization.
            object[] results = this.Invoke("sgrCheckListAnexarDocs", new object[] {
                        arquivo,
                        extensao,
                        cdSolic,
                        chaveacesso});
            // Returns the server's sgrData for the attachment.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void sgrCheckListAnexarDocsAsync(byte[] arquivo, string extensao, int cdSolic, string chaveacesso) {
            this.sgrCheckListAnexarDocsAsync(arquivo, extensao, cdSolic, chaveacesso, null);
        }
        
        /// <summary>
        /// Starts the upload without blocking. The array is read at serialization time.
        /// </summary>
        public void sgrCheckListAnexarDocsAsync(byte[] arquivo, string extensao, int cdSolic, string chaveacesso, object userState) {
            if ((this.sgrCheckListAnexarDocsOperationCompleted == null)) {
                this.sgrCheckListAnexarDocsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrCheckListAnexarDocsOperationCompleted);
            }
            // Keeps the same unusual order as the blocking method, with chaveacesso last.
            this.InvokeAsync("sgrCheckListAnexarDocs", new object[] {
                        arquivo,
                        extensao,
                        cdSolic,
                        chaveacesso}, this.sgrCheckListAnexarDocsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the attachment outcome to sgrCheckListAnexarDocsCompleted, if a handler is
        /// attached.
        /// </summary>
        private void OnsgrCheckListAnexarDocsOperationCompleted(object arg) {
            if ((this.sgrCheckListAnexarDocsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrCheckListAnexarDocsCompleted(this, new sgrCheckListAnexarDocsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Only two values, with the id named cdSolicCheckList here but cdSolic in the neighbouring
        /// checklist operations. Each name must match its own operation's element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrCheckListListarDocs", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrCheckListListarDocs(int cdSolicCheckList, string chaveacesso) {
            // The id comes first and the access key second.
            object[] results = this.Invoke("sgrCheckListListarDocs", new object[] {
                        cdSolicCheckList,
                        chaveacesso});
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void sgrCheckListListarDocsAsync(int cdSolicCheckList, string chaveacesso) {
            this.sgrCheckListListarDocsAsync(cdSolicCheckList, chaveacesso, null);
        }
        
        /// <summary>
        /// Same two-value request as the blocking method, delivered asynchronously.
        /// </summary>
        public void sgrCheckListListarDocsAsync(int cdSolicCheckList, string chaveacesso, object userState) {
            if ((this.sgrCheckListListarDocsOperationCompleted == null)) {
                this.sgrCheckListListarDocsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrCheckListListarDocsOperationCompleted);
            }
            this.InvokeAsync("sgrCheckListListarDocs", new object[] {
                        cdSolicCheckList,
                        chaveacesso}, this.sgrCheckListListarDocsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the document list result to sgrCheckListListarDocsCompleted, if a handler is
        /// attached.
        /// </summary>
        private void OnsgrCheckListListarDocsOperationCompleted(object arg) {
            if ((this.sgrCheckListListarDocsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrCheckListListarDocsCompleted(this, new sgrCheckListListarDocsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Note the casing Checklist, unlike CheckList in the sibling operations. The operation
        /// name string and the SOAP action follow this spelling exactly. fileName is sent as given.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrChecklistDownloadDocs", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrChecklistDownloadDocs(int cdSolic, string fileName, string chaveacesso) {
            // Three values, in the order cdSolic, fileName, chaveacesso.
            object[] results = this.Invoke("sgrChecklistDownloadDocs", new object[] {
                        cdSolic,
                        fileName,
                        chaveacesso});
            // Whatever the server returns for the download comes back inside sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void sgrChecklistDownloadDocsAsync(int cdSolic, string fileName, string chaveacesso) {
            this.sgrChecklistDownloadDocsAsync(cdSolic, fileName, chaveacesso, null);
        }
        
        /// <summary>
        /// Starts the download without blocking; the result is available only through the Completed
        /// handler.
        /// </summary>
        public void sgrChecklistDownloadDocsAsync(int cdSolic, string fileName, string chaveacesso, object userState) {
            if ((this.sgrChecklistDownloadDocsOperationCompleted == null)) {
                this.sgrChecklistDownloadDocsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrChecklistDownloadDocsOperationCompleted);
            }
            this.InvokeAsync("sgrChecklistDownloadDocs", new object[] {
                        cdSolic,
                        fileName,
                        chaveacesso}, this.sgrChecklistDownloadDocsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the download result to sgrChecklistDownloadDocsCompleted, if a handler is
        /// attached.
        /// </summary>
        private void OnsgrChecklistDownloadDocsOperationCompleted(object arg) {
            if ((this.sgrChecklistDownloadDocsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrChecklistDownloadDocsCompleted(this, new sgrChecklistDownloadDocsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The access key element is chaveAcesso here, unlike chaveacesso in the sgr-prefixed
        /// operations. The two nullable ints are sent as nil when null rather than omitted; for
        /// example, cdProgramacao = null and cdViag = 42 go out as a nil element followed by a 42.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SgrRetornaContainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData SgrRetornaContainer(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdProgramacao, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdViag) {
            // Boxed nullables keep their null, which is why the IsNullable setting on the
            // parameters matters for these two slots.
            object[] results = this.Invoke("SgrRetornaContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrContainer,
                        cdProgramacao,
                        cdViag});
            // Returns index 0 as sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SgrRetornaContainerAsync(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, System.Nullable<int> cdProgramacao, System.Nullable<int> cdViag) {
            this.SgrRetornaContainerAsync(chaveAcesso, cdpas, cdcliente, nrContainer, cdProgramacao, cdViag, null);
        }
        
        /// <summary>
        /// Same six-value request as the blocking SgrRetornaContainer, delivered asynchronously.
        /// </summary>
        public void SgrRetornaContainerAsync(string chaveAcesso, int cdpas, int cdcliente, string nrContainer, System.Nullable<int> cdProgramacao, System.Nullable<int> cdViag, object userState) {
            if ((this.SgrRetornaContainerOperationCompleted == null)) {
                this.SgrRetornaContainerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSgrRetornaContainerOperationCompleted);
            }
            // The name string, with its leading capital S, must match the blocking method exactly.
            this.InvokeAsync("SgrRetornaContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrContainer,
                        cdProgramacao,
                        cdViag}, this.SgrRetornaContainerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the container lookup result to SgrRetornaContainerCompleted, if a handler is
        /// attached.
        /// </summary>
        private void OnSgrRetornaContainerOperationCompleted(object arg) {
            if ((this.SgrRetornaContainerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SgrRetornaContainerCompleted(this, new SgrRetornaContainerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// cdTipoContainer may be null and is then sent as nil. dsSigla is a plain string and is
        /// omitted when null, so the two optional filters reach the server differently.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SgrRetornaTipoContainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData SgrRetornaTipoContainer(string chaveAcesso, int cdpas, int cdcliente, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdTipoContainer, string dsSigla) {
            // Order is chaveAcesso, cdpas, cdcliente, cdTipoContainer, dsSigla.
            object[] results = this.Invoke("SgrRetornaTipoContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cdTipoContainer,
                        dsSigla});
            // Returns index 0 as sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SgrRetornaTipoContainerAsync(string chaveAcesso, int cdpas, int cdcliente, System.Nullable<int> cdTipoContainer, string dsSigla) {
            this.SgrRetornaTipoContainerAsync(chaveAcesso, cdpas, cdcliente, cdTipoContainer, dsSigla, null);
        }
        
        /// <summary>
        /// Starts the type lookup without blocking; the result goes to
        /// SgrRetornaTipoContainerCompleted.
        /// </summary>
        public void SgrRetornaTipoContainerAsync(string chaveAcesso, int cdpas, int cdcliente, System.Nullable<int> cdTipoContainer, string dsSigla, object userState) {
            if ((this.SgrRetornaTipoContainerOperationCompleted == null)) {
                this.SgrRetornaTipoContainerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSgrRetornaTipoContainerOperationCompleted);
            }
            this.InvokeAsync("SgrRetornaTipoContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cdTipoContainer,
                        dsSigla}, this.SgrRetornaTipoContainerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the type lookup result to SgrRetornaTipoContainerCompleted, if a handler is
        /// attached.
        /// </summary>
        private void OnSgrRetornaTipoContainerOperationCompleted(object arg) {
            if ((this.SgrRetornaTipoContainerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SgrRetornaTipoContainerCompleted(this, new SgrRetornaTipoContainerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The Container object is serialized as a complex element named cContainer. Its members
        /// become child elements according to that type's own XML mapping.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SgrAdicionarContainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData SgrAdicionarContainer(string chaveAcesso, int cdpas, int cdcliente, Container cContainer) {
            // Four values, the last being the whole Container graph.
            object[] results = this.Invoke("SgrAdicionarContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cContainer});
            // Returns the server's sgrData for the insert.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SgrAdicionarContainerAsync(string chaveAcesso, int cdpas, int cdcliente, Container cContainer) {
            this.SgrAdicionarContainerAsync(chaveAcesso, cdpas, cdcliente, cContainer, null);
        }
        
        /// <summary>
        /// Same request as the blocking SgrAdicionarContainer, delivered asynchronously.
        /// </summary>
        public void SgrAdicionarContainerAsync(string chaveAcesso, int cdpas, int cdcliente, Container cContainer, object userState) {
            if ((this.SgrAdicionarContainerOperationCompleted == null)) {
                this.SgrAdicionarContainerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSgrAdicionarContainerOperationCompleted);
            }
            this.InvokeAsync("SgrAdicionarContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cContainer}, this.SgrAdicionarContainerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the insert result to SgrAdicionarContainerCompleted, if a handler is attached.
        /// </summary>
        private void OnSgrAdicionarContainerOperationCompleted(object arg) {
            if ((this.SgrAdicionarContainerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SgrAdicionarContainerCompleted(this, new SgrAdicionarContainerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This has the same signature and payload shape as SgrAdicionarContainer; only the
        /// operation name and SOAP action differ. Pasting the wrong name string would turn an edit
        /// into an insert without a compile error.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SgrEditarContainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData SgrEditarContainer(string chaveAcesso, int cdpas, int cdcliente, Container cContainer) {
            // Sent in the same order as the add operation: key, cdpas, cdcliente, then the
            // container.
            object[] results = this.Invoke("SgrEditarContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cContainer});
            // Returns index 0 as sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SgrEditarContainerAsync(string chaveAcesso, int cdpas, int cdcliente, Container cContainer) {
            this.SgrEditarContainerAsync(chaveAcesso, cdpas, cdcliente, cContainer, null);
        }
        
        /// <summary>
        /// Starts the edit without blocking; the outcome is reported through
        /// SgrEditarContainerCompleted.
        /// </summary>
        public void SgrEditarContainerAsync(string chaveAcesso, int cdpas, int cdcliente, Container cContainer, object userState) {
            // The delegate is created once and reused for later edits on this instance.
            if ((this.SgrEditarContainerOperationCompleted == null)) {
                this.SgrEditarContainerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSgrEditarContainerOperationCompleted);
            }
            // The name string must stay SgrEditarContainer so the base class applies this
            // operation's metadata rather than the add operation's.
            this.InvokeAsync("SgrEditarContainer", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cContainer}, this.SgrEditarContainerOperationCompleted, userState);
        }
    }
}
