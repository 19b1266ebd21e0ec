#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the V2 call without blocking and adds a null userState. Callers that run only one
        /// V2 call at a time need not make up a state object. The result reaches them only through
        /// the sgrGerarPessoaFisicaV2Completed event.
        /// </summary>
        public void sgrGerarPessoaFisicaV2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, string nrMOPP, string nrMatriculaCliente, int cdEntidadeMOPP, string dtContratacaoCliente, string dtVctoAso, string dtVctoRec, string dtVctoPsi, sgrRefPessoais[] Referencias) {
            // The arguments must be forwarded in exactly the full overload's order. Most
            // neighbouring parameters are strings, so swapping a pair such as strDocCPF and
            // strDocRG would still compile and would send each value under the other's element.
            this.sgrGerarPessoaFisicaV2Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, numDocOrgExp, numDocUF, strDocVinculo, dtDocEmissao, dtDocMOOP, dtDocEmissaoCNH, dtDocVencCNH, strDocCPF, strDocRG, strDocNrCNH, strDocCategoria, strDocNrRegistro, numDpProfissao, numDpEstCivil, numDpSitResidencia, numDpNrAno, numDpNrMeses, numDpNacionalidade, numDpNaturalidade, dtDpNascimento, strDpNome, strDpPai, strDpMae, strDpConjuge, strDpSexo, numEndCidade, strEndRua, strEndBairro, strEndNumero, strEndComplemento, strEndCEP, strEndFone1, strEndFone2, strEndFax, strEndEmail, strTipoPF, nrMOPP, nrMatriculaCliente, cdEntidadeMOPP, dtContratacaoCliente, dtVctoAso, dtVctoRec, dtVctoPsi, Referencias, null);
        }
        
        /// <summary>
        /// Queues the V2 request and returns as soon as it is queued. The outcome reaches
        /// subscribers later through OnsgrGerarPessoaFisicaV2OperationCompleted. userState comes
        /// back unchanged in the completion args, which is how a caller running several calls at
        /// once tells the replies apart.
        /// </summary>
        public void sgrGerarPessoaFisicaV2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, string nrMOPP, string nrMatriculaCliente, int cdEntidadeMOPP, string dtContratacaoCliente, string dtVctoAso, string dtVctoRec, string dtVctoPsi, sgrRefPessoais[] Referencias, object userState) {
            // The callback delegate is built on the first async V2 call and kept in this field.
            // Later calls on the same client instance reuse it instead of allocating a new
            // delegate each time.
            if ((this.sgrGerarPessoaFisicaV2OperationCompleted == null)) {
                // Binding to the private handler turns the library's untyped completion notice
                // into the typed sgrGerarPessoaFisicaV2Completed event. Without it the finished
                // call would have no handler to report to.
                this.sgrGerarPessoaFisicaV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarPessoaFisicaV2OperationCompleted);
            }
            // The string names the remote operation. The protocol looks up a method of this class
            // by that name to learn the message layout. Array elements pair with that method's
            // parameters by position, so this order must match the parameter list exactly. For
            // example, strDocCPF is the twelfth element and the twelfth parameter, which is why
            // its value lands in the strDocCPF element. Referencias, the only array, is the last
            // element.
            this.InvokeAsync("sgrGerarPessoaFisicaV2", new object[] {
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
                        Referencias}, this.sgrGerarPessoaFisicaV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when InvokeAsync reports that the V2 call has finished, whether it succeeded,
        /// failed or was cancelled. Under the event-based async pattern the library posts this to
        /// the synchronization context captured when the call started. A UI caller therefore
        /// receives the event on its own thread.
        /// </summary>
        private void OnsgrGerarPessoaFisicaV2OperationCompleted(object arg) {
            // When no handler is attached, the reply, including any error, is dropped without
            // notice, because nothing else holds it.
            if ((this.sgrGerarPessoaFisicaV2Completed != null)) {
                // The callback argument is the InvokeCompletedEventArgs that InvokeAsync builds,
                // so this cast matches what the library posts for this operation.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed args as they
                // are. This handler does not inspect Error, so a failed call still raises the
                // event, and subscribers must check Error and Cancelled themselves.
                this.sgrGerarPessoaFisicaV2Completed(this, new sgrGerarPessoaFisicaV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sets the SOAP action and the request and response namespaces, and asks for wrapped
        /// literal style. In that style all arguments become child elements of one element named
        /// after the operation, and each child is named after its C# parameter. Renaming a
        /// parameter here therefore changes the XML sent to the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarPessoaFisicaV3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarPessoaFisicaV3(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpApelido, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, string nrMOPP, string nrMatriculaCliente, int cdEntidadeMOPP, string dtContratacaoCliente, string dtVctoAso, string dtVctoRec, string dtVctoPsi, sgrRefPessoais[] Referencias) {
            // Invoke blocks until the reply arrives and returns the return value followed by any
            // out values. This method has no out parameters, so a reply yields a one-element array
            // and [0] is the sgrData. A SOAP fault or a transport failure is thrown by Invoke
            // rather than returned. Compared with the V2 list, strDpApelido is inserted right
            // after strDpNome.
            return ((sgrData)(this.Invoke("sgrGerarPessoaFisicaV3", new object[] {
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
                        strDpApelido,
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
                        Referencias}))[0]);
        }
        
        /// <summary>
        /// Starts the V3 call without blocking and without caller state. It forwards to the full
        /// overload with userState null, so the completion args will carry a null UserState.
        /// </summary>
        public void sgrGerarPessoaFisicaV3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpApelido, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, string nrMOPP, string nrMatriculaCliente, int cdEntidadeMOPP, string dtContratacaoCliente, string dtVctoAso, string dtVctoRec, string dtVctoPsi, sgrRefPessoais[] Referencias) {
            // Forwards by position. strDpApelido sits between strDpNome and strDpPai here, just as
            // in the full overload. Shifting it would move every later string into the wrong
            // element without any compile error.
            this.sgrGerarPessoaFisicaV3Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, numDocOrgExp, numDocUF, strDocVinculo, dtDocEmissao, dtDocMOOP, dtDocEmissaoCNH, dtDocVencCNH, strDocCPF, strDocRG, strDocNrCNH, strDocCategoria, strDocNrRegistro, numDpProfissao, numDpEstCivil, numDpSitResidencia, numDpNrAno, numDpNrMeses, numDpNacionalidade, numDpNaturalidade, dtDpNascimento, strDpNome, strDpApelido, strDpPai, strDpMae, strDpConjuge, strDpSexo, numEndCidade, strEndRua, strEndBairro, strEndNumero, strEndComplemento, strEndCEP, strEndFone1, strEndFone2, strEndFax, strEndEmail, strTipoPF, nrMOPP, nrMatriculaCliente, cdEntidadeMOPP, dtContratacaoCliente, dtVctoAso, dtVctoRec, dtVctoPsi, Referencias, null);
        }
        
        /// <summary>
        /// Queues the V3 request and returns at once. The sgrData reply or the error arrives later
        /// through sgrGerarPessoaFisicaV3Completed, together with this userState.
        /// </summary>
        public void sgrGerarPessoaFisicaV3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpApelido, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndFone1, string strEndFone2, string strEndFax, string strEndEmail, string strTipoPF, string nrMOPP, string nrMatriculaCliente, int cdEntidadeMOPP, string dtContratacaoCliente, string dtVctoAso, string dtVctoRec, string dtVctoPsi, sgrRefPessoais[] Referencias, object userState) {
            // Uses the same create-once, reuse-later delegate as V2 but in its own field. Each
            // operation's completions therefore reach only its own handler and event.
            if ((this.sgrGerarPessoaFisicaV3OperationCompleted == null)) {
                // This binding is what lets the V3 completion be turned into the typed V3 event.
                this.sgrGerarPessoaFisicaV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarPessoaFisicaV3OperationCompleted);
            }
            // The elements must follow the declaration order of the synchronous
            // sgrGerarPessoaFisicaV3, because the serializer pairs them with that method's
            // parameters by position. No argument is checked here; null strings and a null
            // Referencias pass straight to the serializer.
            this.InvokeAsync("sgrGerarPessoaFisicaV3", new object[] {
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
                        strDpApelido,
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
                        Referencias}, this.sgrGerarPessoaFisicaV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for V3. It runs on the captured synchronization context after
        /// InvokeAsync finishes, in success, failure or cancellation.
        /// </summary>
        private void OnsgrGerarPessoaFisicaV3OperationCompleted(object arg) {
            // Nothing is raised, and the outcome is lost, when no handler is attached to the V3
            // event.
            if ((this.sgrGerarPessoaFisicaV3Completed != null)) {
                // The callback argument is the InvokeCompletedEventArgs built by InvokeAsync for
                // this call.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw result array and status flags into the V3-specific args. Error and
                // Cancelled are forwarded, not acted on, so subscribers decide how to handle a
                // failed or cancelled call.
                this.sgrGerarPessoaFisicaV3Completed(this, new sgrGerarPessoaFisicaV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same SOAP attribute layout as V3, with the V4 action. In the wrapped literal style,
        /// element names still follow the C# parameter names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarPessoaFisicaV4", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarPessoaFisicaV4(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpApelido, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndDDD1, string strEndFone1, string strEndDDD2, string strEndFone2, string strEndDDDFax, string strEndFax, string strEndEmail, string strTipoPF, string nrMOPP, string nrMatriculaCliente, int cdEntidadeMOPP, string dtContratacaoCliente, string dtVctoAso, string dtVctoRec, string dtVctoPsi, sgrRefPessoais[] Referencias, string strNrRadio) {
            // V4 adds to the V3 arguments. strEndDDD1, strEndDDD2 and strEndDDDFax go just before
            // strEndFone1, strEndFone2 and strEndFax, and strNrRadio follows Referencias as the
            // final element. Element 0 of the returned array is the sgrData, and a fault is thrown
            // by Invoke.
            return ((sgrData)(this.Invoke("sgrGerarPessoaFisicaV4", new object[] {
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
                        strDpApelido,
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
                        strEndDDD1,
                        strEndFone1,
                        strEndDDD2,
                        strEndFone2,
                        strEndDDDFax,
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
                        Referencias,
                        strNrRadio}))[0]);
        }
        
        /// <summary>
        /// Starts the V4 call without blocking and without caller state, forwarding userState as
        /// null.
        /// </summary>
        public void sgrGerarPessoaFisicaV4Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpApelido, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndDDD1, string strEndFone1, string strEndDDD2, string strEndFone2, string strEndDDDFax, string strEndFax, string strEndEmail, string strTipoPF, string nrMOPP, string nrMatriculaCliente, int cdEntidadeMOPP, string dtContratacaoCliente, string dtVctoAso, string dtVctoRec, string dtVctoPsi, sgrRefPessoais[] Referencias, string strNrRadio) {
            // strNrRadio comes after Referencias and before the null userState. Swapping a string
            // with the array would not compile, but swapping neighbouring strings, such as
            // strEndDDD1 and strEndFone1, would compile and send wrong values.
            this.sgrGerarPessoaFisicaV4Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, numDocOrgExp, numDocUF, strDocVinculo, dtDocEmissao, dtDocMOOP, dtDocEmissaoCNH, dtDocVencCNH, strDocCPF, strDocRG, strDocNrCNH, strDocCategoria, strDocNrRegistro, numDpProfissao, numDpEstCivil, numDpSitResidencia, numDpNrAno, numDpNrMeses, numDpNacionalidade, numDpNaturalidade, dtDpNascimento, strDpNome, strDpApelido, strDpPai, strDpMae, strDpConjuge, strDpSexo, numEndCidade, strEndRua, strEndBairro, strEndNumero, strEndComplemento, strEndCEP, strEndDDD1, strEndFone1, strEndDDD2, strEndFone2, strEndDDDFax, strEndFax, strEndEmail, strTipoPF, nrMOPP, nrMatriculaCliente, cdEntidadeMOPP, dtContratacaoCliente, dtVctoAso, dtVctoRec, dtVctoPsi, Referencias, strNrRadio, null);
        }
        
        /// <summary>
        /// Queues the V4 request and returns immediately. The reply reaches
        /// sgrGerarPessoaFisicaV4Completed together with this userState.
        /// </summary>
        public void sgrGerarPessoaFisicaV4Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int numDocOrgExp, int numDocUF, string strDocVinculo, string dtDocEmissao, string dtDocMOOP, string dtDocEmissaoCNH, string dtDocVencCNH, string strDocCPF, string strDocRG, string strDocNrCNH, string strDocCategoria, string strDocNrRegistro, int numDpProfissao, int numDpEstCivil, int numDpSitResidencia, int numDpNrAno, int numDpNrMeses, int numDpNacionalidade, int numDpNaturalidade, string dtDpNascimento, string strDpNome, string strDpApelido, string strDpPai, string strDpMae, string strDpConjuge, string strDpSexo, int numEndCidade, string strEndRua, string strEndBairro, string strEndNumero, string strEndComplemento, string strEndCEP, string strEndDDD1, string strEndFone1, string strEndDDD2, string strEndFone2, string strEndDDDFax, string strEndFax, string strEndEmail, string strTipoPF, string nrMOPP, string nrMatriculaCliente, int cdEntidadeMOPP, string dtContratacaoCliente, string dtVctoAso, string dtVctoRec, string dtVctoPsi, sgrRefPessoais[] Referencias, string strNrRadio, object userState) {
            // Created once per client instance, then reused for every later V4 async call.
            if ((this.sgrGerarPessoaFisicaV4OperationCompleted == null)) {
                // Sends completion to OnsgrGerarPessoaFisicaV4OperationCompleted, the only place
                // in this file that raises the V4 event.
                this.sgrGerarPessoaFisicaV4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarPessoaFisicaV4OperationCompleted);
            }
            // The element order must equal the V4 parameter order. That includes the three DDD
            // strings, each before its phone or fax string, and strNrRadio after the array.
            this.InvokeAsync("sgrGerarPessoaFisicaV4", new object[] {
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
                        strDpApelido,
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
                        strEndDDD1,
                        strEndFone1,
                        strEndDDD2,
                        strEndFone2,
                        strEndDDDFax,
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
                        Referencias,
                        strNrRadio}, this.sgrGerarPessoaFisicaV4OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured synchronization context when the V4 call ends, whether it
        /// succeeded, failed or was cancelled.
        /// </summary>
        private void OnsgrGerarPessoaFisicaV4OperationCompleted(object arg) {
            // With no subscriber, the V4 reply is discarded.
            if ((this.sgrGerarPessoaFisicaV4Completed != null)) {
                // The callback argument is the InvokeCompletedEventArgs supplied by InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the result array and status flags untouched. A failed call still fires
                // the event, with Error set.
                this.sgrGerarPessoaFisicaV4Completed(this, new sgrGerarPessoaFisicaV4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP attribute for sgrGerarVeiculo, in the same wrapped literal style. Unlike the other
        /// operations here, vlCapVol, vlCapPeso and vlOdometro are decimal, and the last argument,
        /// acessorios, is an int array that XmlSerializer writes as a list inside its own element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarVeiculo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarVeiculo(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int[] acessorios) {
            // Invoke blocks for the reply, and element 0 of the returned array is the sgrData. The
            // int and decimal arguments are value types, so they are always present in the
            // message. Date fields such as dtEmis, dtTransf, dtExped and dtNasc are plain strings,
            // sent exactly as given with no format check here.
            return ((sgrData)(this.Invoke("sgrGerarVeiculo", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpComb,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        nrAnoMod,
                        cdTipoCar,
                        vlCapVol,
                        vlCapPeso,
                        vlOdometro,
                        cdCidLicencia,
                        nrPlaca,
                        nrFrota,
                        nrChassi,
                        nrRenavam,
                        nrCert,
                        dtEmis,
                        dtTransf,
                        cdpaisorigemProp,
                        cdOrgaEmisRG,
                        dtExped,
                        nrCGCCPF,
                        nrIdent,
                        cdPaisNac,
                        cdNaturalidade,
                        dtNasc,
                        dsNome,
                        dsPai,
                        dsMae,
                        dsConjuge,
                        flSexo,
                        cdCid,
                        dsRua,
                        nrRua,
                        dsBairro,
                        dsComplRua,
                        nrCEP,
                        nrFone1,
                        nrFone2,
                        nrFax,
                        dsEmail,
                        cdEmpRastrea,
                        cdEnderRastr,
                        acessorios}))[0]);
        }
        
        /// <summary>
        /// Starts the vehicle call without blocking and without caller state, forwarding userState
        /// as null.
        /// </summary>
        public void sgrGerarVeiculoAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int[] acessorios) {
            // acessorios is the last real argument, followed by null for userState. Neighbouring
            // ints such as nrAnoFab and nrAnoMod would still compile if swapped, so the order must
            // be kept exact.
            this.sgrGerarVeiculoAsync(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpComb, cdTpVeic, cdCor, nrAnoFab, nrAnoMod, cdTipoCar, vlCapVol, vlCapPeso, vlOdometro, cdCidLicencia, nrPlaca, nrFrota, nrChassi, nrRenavam, nrCert, dtEmis, dtTransf, cdpaisorigemProp, cdOrgaEmisRG, dtExped, nrCGCCPF, nrIdent, cdPaisNac, cdNaturalidade, dtNasc, dsNome, dsPai, dsMae, dsConjuge, flSexo, cdCid, dsRua, nrRua, dsBairro, dsComplRua, nrCEP, nrFone1, nrFone2, nrFax, dsEmail, cdEmpRastrea, cdEnderRastr, acessorios, null);
        }
        
        /// <summary>
        /// Queues sgrGerarVeiculo and returns immediately. The result arrives through
        /// sgrGerarVeiculoCompleted, together with this userState.
        /// </summary>
        public void sgrGerarVeiculoAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int[] acessorios, object userState) {
            // The delegate is built on first use and cached for later vehicle calls on this
            // instance.
            if ((this.sgrGerarVeiculoOperationCompleted == null)) {
                // Points completion at OnsgrGerarVeiculoOperationCompleted, so the typed vehicle
                // event can be raised.
                this.sgrGerarVeiculoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarVeiculoOperationCompleted);
            }
            // A positional array that matches the parameters of sgrGerarVeiculo one for one, with
            // acessorios last. A null acessorios is passed through unchecked.
            this.InvokeAsync("sgrGerarVeiculo", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpComb,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        nrAnoMod,
                        cdTipoCar,
                        vlCapVol,
                        vlCapPeso,
                        vlOdometro,
                        cdCidLicencia,
                        nrPlaca,
                        nrFrota,
                        nrChassi,
                        nrRenavam,
                        nrCert,
                        dtEmis,
                        dtTransf,
                        cdpaisorigemProp,
                        cdOrgaEmisRG,
                        dtExped,
                        nrCGCCPF,
                        nrIdent,
                        cdPaisNac,
                        cdNaturalidade,
                        dtNasc,
                        dsNome,
                        dsPai,
                        dsMae,
                        dsConjuge,
                        flSexo,
                        cdCid,
                        dsRua,
                        nrRua,
                        dsBairro,
                        dsComplRua,
                        nrCEP,
                        nrFone1,
                        nrFone2,
                        nrFax,
                        dsEmail,
                        cdEmpRastrea,
                        cdEnderRastr,
                        acessorios}, this.sgrGerarVeiculoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the vehicle call. It runs on the synchronization context captured
        /// when InvokeAsync was called.
        /// </summary>
        private void OnsgrGerarVeiculoOperationCompleted(object arg) {
            // When no handler is attached, the vehicle result and any error are dropped.
            if ((this.sgrGerarVeiculoCompleted != null)) {
                // Casts the InvokeCompletedEventArgs passed in by InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies Results, Error, Cancelled and UserState into the typed args without
                // checking Error, so subscribers must check it.
                this.sgrGerarVeiculoCompleted(this, new sgrGerarVeiculoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP attribute for sgrGerarVeiculoV2, in the same wrapped literal style, so element
        /// names follow the parameter names below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarVeiculoV2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarVeiculoV2(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, int[] acessorios) {
            // Same layout as sgrGerarVeiculo, with eight arguments added between cdEnderRastr and
            // acessorios. They are dtVctoMapa, dtVctoCapacitacao and dtVctoCalibragem as strings;
            // vlCapPallets and vlTara as decimals; flVinculo as a string; and nrMetaFinanceiraKm
            // and nrMetaFinanceiraRs as decimals. acessorios stays last. Element 0 of the reply is
            // the sgrData, and a fault is thrown by Invoke.
            return ((sgrData)(this.Invoke("sgrGerarVeiculoV2", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdpaisorigem,
                        cdModVeic,
                        cdTpComb,
                        cdTpVeic,
                        cdCor,
                        nrAnoFab,
                        nrAnoMod,
                        cdTipoCar,
                        vlCapVol,
                        vlCapPeso,
                        vlOdometro,
                        cdCidLicencia,
                        nrPlaca,
                        nrFrota,
                        nrChassi,
                        nrRenavam,
                        nrCert,
                        dtEmis,
                        dtTransf,
                        cdpaisorigemProp,
                        cdOrgaEmisRG,
                        dtExped,
                        nrCGCCPF,
                        nrIdent,
                        cdPaisNac,
                        cdNaturalidade,
                        dtNasc,
                        dsNome,
                        dsPai,
                        dsMae,
                        dsConjuge,
                        flSexo,
                        cdCid,
                        dsRua,
                        nrRua,
                        dsBairro,
                        dsComplRua,
                        nrCEP,
                        nrFone1,
                        nrFone2,
                        nrFax,
                        dsEmail,
                        cdEmpRastrea,
                        cdEnderRastr,
                        dtVctoMapa,
                        dtVctoCapacitacao,
                        dtVctoCalibragem,
                        vlCapPallets,
                        vlTara,
                        flVinculo,
                        nrMetaFinanceiraKm,
                        nrMetaFinanceiraRs,
                        acessorios}))[0]);
        }
    }
}

#pragma warning restore 1591
