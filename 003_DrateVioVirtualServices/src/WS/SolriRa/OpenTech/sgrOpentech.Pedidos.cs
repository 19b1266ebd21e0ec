/*
 * Turns calls on the sgrOpentech client into SOAP requests and returns the sgrData object that
 * each answer carries, using the SoapHttpClientProtocol base class for the transport. Most
 * operations come in three shapes: a blocking method that calls Invoke and casts the first result,
 * an Async overload that only adds a null userState, and a full Async overload that hands the same
 * argument array to InvokeAsync. Each full Async overload creates its SendOrPostCallback field
 * once and reuses it for every later call on this client instance. When a background call ends,
 * the base class runs that callback, which copies the InvokeCompletedEventArgs into an
 * operation-specific args object and raises the matching Completed event if it has subscribers.
 * Each operation name string and the order of its object array must match the attributed blocking
 * method, because the base class finds the SOAP metadata by that name and serializes the array by
 * position.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void sgrGerarRotaAsync(string chaveAcesso, int cdpas, int cdcliente, int cdViagem, Rota rota) {
            // Passes a null userState, so a caller cannot tell overlapping sgrGerarRota calls
            // apart when they finish or cancel one on its own; use the six-argument overload for
            // that. For example, sgrGerarRotaAsync(key, 1, 2, 3, rota) becomes
            // InvokeAsync("sgrGerarRota", [key, 1, 2, 3, rota], callback, null).
            this.sgrGerarRotaAsync(chaveAcesso, cdpas, cdcliente, cdViagem, rota, null);
        }
        
        /// <remarks/>
        public void sgrGerarRotaAsync(string chaveAcesso, int cdpas, int cdcliente, int cdViagem, Rota rota, object userState) {
            // The callback delegate is built on the first async call only and then kept in the
            // field. Later calls reuse the same SendOrPostCallback instead of allocating a new one
            // each time.
            if ((this.sgrGerarRotaOperationCompleted == null)) {
                // The delegate points at the private completion method below. The base class calls
                // it once per finished operation, passing the InvokeCompletedEventArgs for that
                // call.
                this.sgrGerarRotaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarRotaOperationCompleted);
            }
            // The string must be the exact SOAP operation name. The array order (chaveAcesso,
            // cdpas, cdcliente, cdViagem, rota) must follow the operation's parameter order,
            // because the values are serialized by position. This order puts cdcliente before
            // cdViagem, which is the reverse of sgrAtualizaRotaViagem.
            this.InvokeAsync("sgrGerarRota", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cdViagem,
                        rota}, this.sgrGerarRotaOperationCompleted, userState);
        }

        /// <summary>
        /// Runs when an sgrGerarRota background call finishes, fails or is cancelled. Under the
        /// event-based async pattern it runs on the synchronization context that was captured when
        /// InvokeAsync started, so a UI caller's handler runs on its UI thread.
        /// </summary>
        private void OnsgrGerarRotaOperationCompleted(object arg) {
            // If no handler is attached, the result is silently discarded. The server still
            // processed the request, so a missing subscriber does not undo the call.
            if ((this.sgrGerarRotaCompleted != null)) {
                // The base class always passes an InvokeCompletedEventArgs to this callback, so
                // the cast matches what InvokeAsync delivers.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded unchanged. A failed call
                // therefore reaches the handler with Error set rather than as a thrown exception,
                // and the handler must check Error and Cancelled before using the result.
                this.sgrGerarRotaCompleted(this, new sgrGerarRotaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAtualizaRotaViagem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAtualizaRotaViagem(string chaveAcesso, int cdpas, int cdViagem, int cdcliente, 
                LatLng[] LatLngs, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdRotaModelo, 
                [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdRotaCli, 
                [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> roteirizaDocs) {
            // Blocks the calling thread until the whole SOAP round trip finishes. A SOAP fault or
            // transport failure is thrown from Invoke, so the cast on the next line runs only on a
            // successful answer. The argument order is cdViagem then cdcliente, which is the
            // reverse of the route-generation call; swapping two int arguments compiles but sends
            // the values under the wrong elements.
            object[] results = this.Invoke("sgrAtualizaRotaViagem", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdViagem,
                        cdcliente,
                        LatLngs,
                        cdRotaModelo,
                        cdRotaCli,
                        roteirizaDocs});
            // With the wrapped literal style, the return value is the first entry of the results
            // array and any out values follow it. The cast throws InvalidCastException if that
            // entry is not an sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAtualizaRotaViagemAsync(string chaveAcesso, int cdpas, int cdViagem, int cdcliente, LatLng[] LatLngs, System.Nullable<int> cdRotaModelo, System.Nullable<int> cdRotaCli, System.Nullable<int> roteirizaDocs) {
            // Same as the full overload with userState null. The three nullable ints are passed
            // through as given, so a null still reaches the wire as a nil element and is not
            // replaced by zero.
            this.sgrAtualizaRotaViagemAsync(chaveAcesso, cdpas, cdViagem, cdcliente, LatLngs, cdRotaModelo, cdRotaCli, roteirizaDocs, null);
        }
        
        /// <remarks/>
        public void sgrAtualizaRotaViagemAsync(string chaveAcesso, int cdpas, int cdViagem, int cdcliente, 
                LatLng[] LatLngs, System.Nullable<int> cdRotaModelo, System.Nullable<int> cdRotaCli, 
                System.Nullable<int> roteirizaDocs, object userState) {
            // The field is separate from every other operation's callback field, so each
            // operation's completions are routed only to its own handler.
            if ((this.sgrAtualizaRotaViagemOperationCompleted == null)) {
                this.sgrAtualizaRotaViagemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAtualizaRotaViagemOperationCompleted);
            }
            // The async overload carries no XmlElement attributes itself. Serialization, including
            // nil output for the null cdRotaModelo, cdRotaCli and roteirizaDocs, follows the
            // attributes on the blocking sgrAtualizaRotaViagem method, which is found by this
            // name.
            this.InvokeAsync("sgrAtualizaRotaViagem", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdViagem,
                        cdcliente,
                        LatLngs,
                        cdRotaModelo,
                        cdRotaCli,
                        roteirizaDocs}, this.sgrAtualizaRotaViagemOperationCompleted, userState);
        }

        /// <summary>
        /// Raises sgrAtualizaRotaViagemCompleted with the forwarded outcome. If the call failed,
        /// Error holds the exception and the result should not be read.
        /// </summary>
        private void OnsgrAtualizaRotaViagemOperationCompleted(object arg) {
            if ((this.sgrAtualizaRotaViagemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAtualizaRotaViagemCompleted(this, new sgrAtualizaRotaViagemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRetornaPedido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRetornaPedido(string chaveAcesso, int cdpas, int cdcliente, int cdpedido, string nrpedido) {
            // cdpedido and nrpedido are both sent every time. Which one the server uses to find
            // the record is not decided here, so the caller must supply whatever the server
            // expects for the other one, for example 0 or null.
            object[] results = this.Invoke("sgrRetornaPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cdpedido,
                        nrpedido});
            // Returns the server's sgrData as it arrived. The client does no check of its
            // contents, so an application-level error inside sgrData comes back as a normal return
            // value, not as an exception.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRetornaPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, int cdpedido, string nrpedido) {
            // A convenience overload with userState null. Use the longer overload when several
            // sgrRetornaPedido requests may be in flight and their completions must be matched to
            // their requests.
            this.sgrRetornaPedidoAsync(chaveAcesso, cdpas, cdcliente, cdpedido, nrpedido, null);
        }
        
        /// <remarks/>
        public void sgrRetornaPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, int cdpedido, string nrpedido, object userState) {
            // Created only once per client instance. Because the field lives on the instance,
            // every sgrRetornaPedidoAsync call on this client shares the same completion route.
            if ((this.sgrRetornaPedidoOperationCompleted == null)) {
                this.sgrRetornaPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRetornaPedidoOperationCompleted);
            }
            // Same five-element array as the blocking call. Keeping both arrays in the same order
            // matters, because the metadata for the operation name defines the element each
            // position is written to.
            this.InvokeAsync("sgrRetornaPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cdpedido,
                        nrpedido}, this.sgrRetornaPedidoOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the outcome in sgrRetornaPedidoCompletedEventArgs. The UserState supplied at the
        /// start is handed back here, so the handler can tell which request finished.
        /// </summary>
        private void OnsgrRetornaPedidoOperationCompleted(object arg) {
            if ((this.sgrRetornaPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrRetornaPedidoCompleted(this, new sgrRetornaPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarPedido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarPedido(string chaveAcesso, int cdpas, int cdcliente, string nrpedido, int cdclisolicitante, 
                [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtprevini, 
                [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtprevfim, 
                string dsobs) {
            // dtprevini and dtprevfim are nullable and marked IsNullable=true, so passing null
            // writes an explicit nil element rather than leaving the element out. cdclisolicitante
            // is a plain int and is always sent; 0 is sent as 0.
            object[] results = this.Invoke("sgrAdicionarPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrpedido,
                        cdclisolicitante,
                        dtprevini,
                        dtprevfim,
                        dsobs});
            // The cast assumes a successful wrapped response whose first result is sgrData. Faults
            // never reach this line, because Invoke throws first.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAdicionarPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, string nrpedido, int cdclisolicitante, System.Nullable<System.DateTime> dtprevini, System.Nullable<System.DateTime> dtprevfim, string dsobs) {
            // Forwards all eight values unchanged with a null userState. Date values are passed as
            // DateTime? and are not converted here, so any time-zone handling comes from the XML
            // serializer's DateTime rules.
            this.sgrAdicionarPedidoAsync(chaveAcesso, cdpas, cdcliente, nrpedido, cdclisolicitante, dtprevini, dtprevfim, dsobs, null);
        }
        
        /// <remarks/>
        public void sgrAdicionarPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, string nrpedido, int cdclisolicitante, 
                System.Nullable<System.DateTime> dtprevini, System.Nullable<System.DateTime> dtprevfim, 
                string dsobs, object userState) {
            // The same lazy initialization as every other operation. Only the sgrAdicionarPedido
            // completion is routed through this field.
            if ((this.sgrAdicionarPedidoOperationCompleted == null)) {
                this.sgrAdicionarPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarPedidoOperationCompleted);
            }
            // Returns at once and does not wait for the server. A request that fails to serialize
            // or send is reported later through Error in the completion event, not thrown here.
            this.InvokeAsync("sgrAdicionarPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrpedido,
                        cdclisolicitante,
                        dtprevini,
                        dtprevfim,
                        dsobs}, this.sgrAdicionarPedidoOperationCompleted, userState);
        }

        /// <summary>
        /// The handler receives sgrAdicionarPedidoCompletedEventArgs built from the raw results.
        /// Any sgrData it exposes comes from Results as returned by the server.
        /// </summary>
        private void OnsgrAdicionarPedidoOperationCompleted(object arg) {
            if ((this.sgrAdicionarPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAdicionarPedidoCompleted(this, new sgrAdicionarPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrEditarPedido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrEditarPedido(string chaveAcesso, int cdpas, int cdcliente, Pedido pedido) {
            // Sends the whole Pedido object, which the XML serializer writes out field by field.
            // The properties of Pedido decide which values reach the server.
            object[] results = this.Invoke("sgrEditarPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        pedido});
            // Returns the server's answer. A null or missing return element gives a null sgrData
            // after the cast, not an exception.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrEditarPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, Pedido pedido) {
            // userState is null here, so a later CancelAsync has no specific key to cancel this
            // request by.
            this.sgrEditarPedidoAsync(chaveAcesso, cdpas, cdcliente, pedido, null);
        }
        
        /// <remarks/>
        public void sgrEditarPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, Pedido pedido, object userState) {
            // The callback is created on the first call only and stored for reuse on this client.
            if ((this.sgrEditarPedidoOperationCompleted == null)) {
                this.sgrEditarPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrEditarPedidoOperationCompleted);
            }
            // Hands the Pedido reference to the base class, which serializes it on the background
            // operation. Changing the object after this call may therefore affect what gets sent.
            this.InvokeAsync("sgrEditarPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        pedido}, this.sgrEditarPedidoOperationCompleted, userState);
        }

        /// <summary>
        /// Raises sgrEditarPedidoCompleted only when a handler is subscribed at the moment the call
        /// finishes. Handlers attached later never see this result.
        /// </summary>
        private void OnsgrEditarPedidoOperationCompleted(object arg) {
            if ((this.sgrEditarPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrEditarPedidoCompleted(this, new sgrEditarPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrCancelarPedido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrCancelarPedido(string chaveAcesso, int cdpas, int cdcliente, string nrpedido, int cdmotivocancela) {
            // cdmotivocancela is a plain int and is always sent. The codes it can take can be
            // listed with sgrListaMotivoCancelaPedido further down.
            object[] results = this.Invoke("sgrCancelarPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrpedido,
                        cdmotivocancela});
            // The cast takes only the first result, which is the only element this call returns.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrCancelarPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, string nrpedido, int cdmotivocancela) {
            // A short form that passes userState null into the full overload.
            this.sgrCancelarPedidoAsync(chaveAcesso, cdpas, cdcliente, nrpedido, cdmotivocancela, null);
        }
        
        /// <remarks/>
        public void sgrCancelarPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, string nrpedido, int cdmotivocancela, object userState) {
            // Creates the completion delegate once and keeps it for every later cancellation
            // request on this client.
            if ((this.sgrCancelarPedidoOperationCompleted == null)) {
                this.sgrCancelarPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrCancelarPedidoOperationCompleted);
            }
            // The order must be chaveAcesso, cdpas, cdcliente, nrpedido, cdmotivocancela. Swapping
            // the string and the int would not compile here, but any reorder that the serializer
            // cannot match to the operation's parameters would fail at run time.
            this.InvokeAsync("sgrCancelarPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        nrpedido,
                        cdmotivocancela}, this.sgrCancelarPedidoOperationCompleted, userState);
        }

        /// <summary>
        /// Raises sgrCancelarPedidoCompleted with the forwarded outcome. A Cancelled value of true
        /// means the client call was cancelled, not that the server's cancellation failed.
        /// </summary>
        private void OnsgrCancelarPedidoOperationCompleted(object arg) {
            if ((this.sgrCancelarPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrCancelarPedidoCompleted(this, new sgrCancelarPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaProdutoPedido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaProdutoPedido(string chaveAcesso, int cdpas, int cdcliente, int cdpedido, string nrpedido) {
            // Takes the same five arguments in the same order as sgrRetornaPedido and differs only
            // in the operation name. Copying code between the two without changing the string
            // would call the wrong operation.
            object[] results = this.Invoke("sgrListaProdutoPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cdpedido,
                        nrpedido});
            // Whatever list the server returns is carried inside the single sgrData result. This
            // method does no paging or filtering.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrListaProdutoPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, int cdpedido, string nrpedido) {
            // Passes null as userState.
            this.sgrListaProdutoPedidoAsync(chaveAcesso, cdpas, cdcliente, cdpedido, nrpedido, null);
        }
        
        /// <remarks/>
        public void sgrListaProdutoPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, int cdpedido, string nrpedido, object userState) {
            // Lazily sets up the completion callback for this operation.
            if ((this.sgrListaProdutoPedidoOperationCompleted == null)) {
                this.sgrListaProdutoPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaProdutoPedidoOperationCompleted);
            }
            // Queues the request and returns without waiting.
            this.InvokeAsync("sgrListaProdutoPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cdpedido,
                        nrpedido}, this.sgrListaProdutoPedidoOperationCompleted, userState);
        }

        /// <summary>
        /// Raises sgrListaProdutoPedidoCompleted, with Results passed through so the handler can
        /// read the list.
        /// </summary>
        private void OnsgrListaProdutoPedidoOperationCompleted(object arg) {
            if ((this.sgrListaProdutoPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrListaProdutoPedidoCompleted(this, new sgrListaProdutoPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarProdutoPedido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarProdutoPedido(string chaveAcesso, int cdpas, int cdcliente, int cdproduto, 
                int cdpedido, int cdunidademedida, decimal vlproduto, decimal vlqtde, decimal vlpeso, decimal vlcubagem, 
                decimal vlvolume) {
            // The five decimal amounts go out in the order vlproduto, vlqtde, vlpeso, vlcubagem,
            // vlvolume. Because all of them are decimals, swapping two arguments compiles and
            // sends the values under the wrong elements. For example, passing weight 12.5 in the
            // vlqtde slot records a quantity of 12.5.
            object[] results = this.Invoke("sgrAdicionarProdutoPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cdproduto,
                        cdpedido,
                        cdunidademedida,
                        vlproduto,
                        vlqtde,
                        vlpeso,
                        vlcubagem,
                        vlvolume});
            // The result is cast from the first entry. A new product line's identifier, if any,
            // arrives inside sgrData and is not returned on its own.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAdicionarProdutoPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, int cdproduto, int cdpedido, int cdunidademedida, decimal vlproduto, decimal vlqtde, decimal vlpeso, decimal vlcubagem, decimal vlvolume) {
            // Forwards all eleven values with a null userState.
            this.sgrAdicionarProdutoPedidoAsync(chaveAcesso, cdpas, cdcliente, cdproduto, cdpedido, cdunidademedida, vlproduto, vlqtde, vlpeso, vlcubagem, vlvolume, null);
        }
        
        /// <remarks/>
        public void sgrAdicionarProdutoPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, int cdproduto, int cdpedido, 
                int cdunidademedida, decimal vlproduto, decimal vlqtde, decimal vlpeso, decimal vlcubagem, 
                decimal vlvolume, object userState) {
            // The delegate is created once per client and reused for every later call.
            if ((this.sgrAdicionarProdutoPedidoOperationCompleted == null)) {
                this.sgrAdicionarProdutoPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarProdutoPedidoOperationCompleted);
            }
            // The array must keep the same eleven-position order as the blocking method, because
            // the server receives the values by position through the operation metadata.
            this.InvokeAsync("sgrAdicionarProdutoPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cdproduto,
                        cdpedido,
                        cdunidademedida,
                        vlproduto,
                        vlqtde,
                        vlpeso,
                        vlcubagem,
                        vlvolume}, this.sgrAdicionarProdutoPedidoOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the outcome to sgrAdicionarProdutoPedidoCompleted. Error is set instead of
        /// thrown when the call failed.
        /// </summary>
        private void OnsgrAdicionarProdutoPedidoOperationCompleted(object arg) {
            if ((this.sgrAdicionarProdutoPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAdicionarProdutoPedidoCompleted(this, new sgrAdicionarProdutoPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrEditarProdutoPedido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrEditarProdutoPedido(string chaveAcesso, int cdpas, int cdcliente, PedidoProduto pedidoproduto) {
            // Sends the whole PedidoProduto object. Its own fields say which product line is
            // edited, because no separate key is passed.
            object[] results = this.Invoke("sgrEditarProdutoPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        pedidoproduto});
            // Returns the server's sgrData, cast from the first result.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrEditarProdutoPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, PedidoProduto pedidoproduto) {
            // Passes userState null to the full overload.
            this.sgrEditarProdutoPedidoAsync(chaveAcesso, cdpas, cdcliente, pedidoproduto, null);
        }
        
        /// <remarks/>
        public void sgrEditarProdutoPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, PedidoProduto pedidoproduto, object userState) {
            // The callback is created once and kept for later calls.
            if ((this.sgrEditarProdutoPedidoOperationCompleted == null)) {
                this.sgrEditarProdutoPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrEditarProdutoPedidoOperationCompleted);
            }
            // Four values in the order chaveAcesso, cdpas, cdcliente, pedidoproduto.
            this.InvokeAsync("sgrEditarProdutoPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        pedidoproduto}, this.sgrEditarProdutoPedidoOperationCompleted, userState);
        }

        /// <summary>
        /// Raises sgrEditarProdutoPedidoCompleted if it has a subscriber.
        /// </summary>
        private void OnsgrEditarProdutoPedidoOperationCompleted(object arg) {
            if ((this.sgrEditarProdutoPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrEditarProdutoPedidoCompleted(this, new sgrEditarProdutoPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRemoverProdutoPedido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRemoverProdutoPedido(string chaveAcesso, int cdpas, int cdcliente, int cdpedidoproduto) {
            // Removal uses only cdpedidoproduto, the line's own code, and does not send the
            // order's code. The value should come from an earlier listing or add call.
            object[] results = this.Invoke("sgrRemoverProdutoPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cdpedidoproduto});
            // The cast needs the first result to be sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrRemoverProdutoPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, int cdpedidoproduto) {
            // userState is null.
            this.sgrRemoverProdutoPedidoAsync(chaveAcesso, cdpas, cdcliente, cdpedidoproduto, null);
        }
        
        /// <remarks/>
        public void sgrRemoverProdutoPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, int cdpedidoproduto, object userState) {
            // The completion callback is created once per client.
            if ((this.sgrRemoverProdutoPedidoOperationCompleted == null)) {
                this.sgrRemoverProdutoPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRemoverProdutoPedidoOperationCompleted);
            }
            // Queues the removal without blocking.
            this.InvokeAsync("sgrRemoverProdutoPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cdpedidoproduto}, this.sgrRemoverProdutoPedidoOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the outcome unchanged to sgrRemoverProdutoPedidoCompleted.
        /// </summary>
        private void OnsgrRemoverProdutoPedidoOperationCompleted(object arg) {
            if ((this.sgrRemoverProdutoPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrRemoverProdutoPedidoCompleted(this, new sgrRemoverProdutoPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrListaMotivoCancelaPedido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrListaMotivoCancelaPedido(string chaveAcesso, int cdpas, int cdcliente) {
            // Takes only the access key and the two shared codes. It returns the reason codes that
            // sgrCancelarPedido's cdmotivocancela and the edit call's cdmotivocancelapedido refer
            // to.
            object[] results = this.Invoke("sgrListaMotivoCancelaPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente});
            // The list arrives inside the single sgrData result.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrListaMotivoCancelaPedidoAsync(string chaveAcesso, int cdpas, int cdcliente) {
            // A convenience overload with userState null.
            this.sgrListaMotivoCancelaPedidoAsync(chaveAcesso, cdpas, cdcliente, null);
        }
        
        /// <remarks/>
        public void sgrListaMotivoCancelaPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, object userState) {
            // The callback field is filled on first use only.
            if ((this.sgrListaMotivoCancelaPedidoOperationCompleted == null)) {
                this.sgrListaMotivoCancelaPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrListaMotivoCancelaPedidoOperationCompleted);
            }
            // Three values, sent in the order of the blocking method.
            this.InvokeAsync("sgrListaMotivoCancelaPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente}, this.sgrListaMotivoCancelaPedidoOperationCompleted, userState);
        }

        /// <summary>
        /// Raises sgrListaMotivoCancelaPedidoCompleted with the forwarded fields.
        /// </summary>
        private void OnsgrListaMotivoCancelaPedidoOperationCompleted(object arg) {
            if ((this.sgrListaMotivoCancelaPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrListaMotivoCancelaPedidoCompleted(this, new sgrListaMotivoCancelaPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarMotivoCancelaPedido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarMotivoCancelaPedido(string chaveAcesso, int cdpas, int cdcliente, int cdop, string dsmotivocancelapedido) {
            // cdop is sent as given alongside the description text. The client never checks the
            // values and passes them straight through.
            object[] results = this.Invoke("sgrAdicionarMotivoCancelaPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cdop,
                        dsmotivocancelapedido});
            // Returns the server's answer as sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAdicionarMotivoCancelaPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, int cdop, string dsmotivocancelapedido) {
            // Forwards to the full overload with userState null.
            this.sgrAdicionarMotivoCancelaPedidoAsync(chaveAcesso, cdpas, cdcliente, cdop, dsmotivocancelapedido, null);
        }
        
        /// <remarks/>
        public void sgrAdicionarMotivoCancelaPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, int cdop, string dsmotivocancelapedido, object userState) {
            // The delegate is created once and then reused.
            if ((this.sgrAdicionarMotivoCancelaPedidoOperationCompleted == null)) {
                this.sgrAdicionarMotivoCancelaPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarMotivoCancelaPedidoOperationCompleted);
            }
            // Five values, in the same order as the blocking method.
            this.InvokeAsync("sgrAdicionarMotivoCancelaPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cdop,
                        dsmotivocancelapedido}, this.sgrAdicionarMotivoCancelaPedidoOperationCompleted, userState);
        }

        /// <summary>
        /// Raises sgrAdicionarMotivoCancelaPedidoCompleted if it has a subscriber.
        /// </summary>
        private void OnsgrAdicionarMotivoCancelaPedidoOperationCompleted(object arg) {
            if ((this.sgrAdicionarMotivoCancelaPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAdicionarMotivoCancelaPedidoCompleted(this, new sgrAdicionarMotivoCancelaPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrEditarMotivoCancelaPedido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrEditarMotivoCancelaPedido(string chaveAcesso, int cdpas, int cdcliente, int cdop, string dsmotivocancelapedido, int cdmotivocancelapedido) {
            // Unlike the add call, this one appends cdmotivocancelapedido after the description to
            // say which reason is being changed. That makes six arguments, with the new key in the
            // last position.
            object[] results = this.Invoke("sgrEditarMotivoCancelaPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cdop,
                        dsmotivocancelapedido,
                        cdmotivocancelapedido});
            // The cast relies on a successful wrapped response.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrEditarMotivoCancelaPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, int cdop, string dsmotivocancelapedido, int cdmotivocancelapedido) {
            // Passes userState null along with all six values.
            this.sgrEditarMotivoCancelaPedidoAsync(chaveAcesso, cdpas, cdcliente, cdop, dsmotivocancelapedido, cdmotivocancelapedido, null);
        }
        
        /// <remarks/>
        public void sgrEditarMotivoCancelaPedidoAsync(string chaveAcesso, int cdpas, int cdcliente, int cdop, string dsmotivocancelapedido, int cdmotivocancelapedido, object userState) {
            // The callback is initialized lazily, once per client instance.
            if ((this.sgrEditarMotivoCancelaPedidoOperationCompleted == null)) {
                this.sgrEditarMotivoCancelaPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrEditarMotivoCancelaPedidoOperationCompleted);
            }
            // The key stays last, matching the blocking method's order.
            this.InvokeAsync("sgrEditarMotivoCancelaPedido", new object[] {
                        chaveAcesso,
                        cdpas,
                        cdcliente,
                        cdop,
                        dsmotivocancelapedido,
                        cdmotivocancelapedido}, this.sgrEditarMotivoCancelaPedidoOperationCompleted, userState);
        }

        /// <summary>
        /// Raises sgrEditarMotivoCancelaPedidoCompleted with the forwarded result, error, cancel
        /// flag and user state.
        /// </summary>
        private void OnsgrEditarMotivoCancelaPedidoOperationCompleted(object arg) {
            if ((this.sgrEditarMotivoCancelaPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrEditarMotivoCancelaPedidoCompleted(this, new sgrEditarMotivoCancelaPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAlterarControleTemperatura", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAlterarControleTemperatura(string chaveacesso, int cdpas, int cdcliente, int cdviag, 
                [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtiniTemp, 
                [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtfimTemp, 
                [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdTpSensor1, 
                [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdTpSensor2, 
                [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdTpSensor3, 
                [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdTpSensor4, 
                [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> cdTpSensor5) {
            // The first parameter is spelled chaveacesso, unlike chaveAcesso elsewhere. In the
            // wrapped style, parameter names become request element names, so renaming it would
            // change the XML sent. All seven nullable values are marked IsNullable=true, so a null
            // sensor type or date is sent as nil. For example, passing only cdTpSensor1 = 2 still
            // sends four nil sensor elements.
            object[] results = this.Invoke("sgrAlterarControleTemperatura", new object[] {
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
                        cdTpSensor5});
            // Returns the first result cast to sgrData. A fault throws from Invoke before this
            // point.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAlterarControleTemperaturaAsync(string chaveacesso, int cdpas, int cdcliente, int cdviag, System.Nullable<System.DateTime> dtiniTemp, System.Nullable<System.DateTime> dtfimTemp, System.Nullable<int> cdTpSensor1, System.Nullable<int> cdTpSensor2, System.Nullable<int> cdTpSensor3, System.Nullable<int> cdTpSensor4, System.Nullable<int> cdTpSensor5) {
            // Forwards all eleven values with a null userState into the overload that takes a
            // userState.
            this.sgrAlterarControleTemperaturaAsync(chaveacesso, cdpas, cdcliente, cdviag, dtiniTemp, dtfimTemp, cdTpSensor1, cdTpSensor2, cdTpSensor3, cdTpSensor4, cdTpSensor5, null);
        }
    }
}
