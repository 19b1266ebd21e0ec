/*
 * Exposes remote SOAP operations as typed methods on a SoapHttpClientProtocol client: each
 * synchronous method packs its arguments, in signature order, into an object array and passes it
 * with the operation name to Invoke, which serializes the request, posts it over HTTP, and returns
 * the deserialized response, whose first element is cast to the method's return type. Most
 * operations also have two Async overloads: the shorter one forwards with a null userState, and
 * the longer one lazily caches a SendOrPostCallback in a per-operation field and calls
 * InvokeAsync. On completion, the matching On...OperationCompleted handler unpacks the
 * InvokeCompletedEventArgs and raises that operation's Completed event with typed args, but only
 * if a handler is attached. The V6 and V7 vehicle calls share the same 64 leading arguments, and
 * V7 appends one more string. No argument is checked locally, and values such as dates sent as
 * strings go out exactly as given.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Synchronous vehicle call. The SoapDocumentMethod attribute fixes the SOAP action and the
        /// request and response namespaces, and Literal use with Wrapped style makes the 64
        /// arguments child elements of a single wrapper element named after the operation. Invoke
        /// blocks the calling thread until the HTTP response arrives or the client's Timeout
        /// expires. A SOAP fault in the response surfaces as a SoapException thrown from here, not
        /// as a returned sgrData.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarVeiculoV6", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarVeiculoV6(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrDDD1, string nrFone1, string nrDDD2, string nrFone2, string nrDDDFax, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, string nrCNPJCPFAlienador, string dsNomeAlienador, int[] acessorios, string antt) {
            // Invoke matches this array to the method's parameters by position, so the order must
            // stay exactly as in the signature. Swapping two entries of the same type, such as
            // nrPlaca and nrFrota, still compiles but sends each value under the other's element
            // name. The array holds 64 entries, one per parameter, counted from chaveacesso down
            // to antt.
            object[] results = this.Invoke("sgrGerarVeiculoV6", new object[] {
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
                        nrDDD1,
                        nrFone1,
                        nrDDD2,
                        nrFone2,
                        nrDDDFax,
                        nrFax,
                        dsEmail,
                        cdEmpRastrea,
                        cdEnderRastr,
                        cdEmpRastrea2,
                        cdEnderRastr2,
                        dtVctoMapa,
                        dtVctoCapacitacao,
                        dtVctoCalibragem,
                        vlCapPallets,
                        vlTara,
                        flVinculo,
                        nrMetaFinanceiraKm,
                        nrMetaFinanceiraRs,
                        nrCNPJCPFAlienador,
                        dsNomeAlienador,
                        acessorios,
                        antt});
            // The operation has a single output, its return value, which sits at index 0. A null
            // response element passes through as null, and the cast throws only if the
            // deserialized object is not an sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Starts the vehicle call without caller state by forwarding every argument unchanged plus
        /// a null userState. The result then arrives only through sgrGerarVeiculoV6Completed, and
        /// the handler cannot tell it apart by state from other calls started through this
        /// overload.
        /// </summary>
        public void sgrGerarVeiculoV6Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrDDD1, string nrFone1, string nrDDD2, string nrFone2, string nrDDDFax, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, string nrCNPJCPFAlienador, string dsNomeAlienador, int[] acessorios, string antt) {
            this.sgrGerarVeiculoV6Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpComb, cdTpVeic, cdCor, nrAnoFab, nrAnoMod, cdTipoCar, vlCapVol, vlCapPeso, vlOdometro, cdCidLicencia, nrPlaca, nrFrota, nrChassi, nrRenavam, nrCert, dtEmis, dtTransf, cdpaisorigemProp, cdOrgaEmisRG, dtExped, nrCGCCPF, nrIdent, cdPaisNac, cdNaturalidade, dtNasc, dsNome, dsPai, dsMae, dsConjuge, flSexo, cdCid, dsRua, nrRua, dsBairro, dsComplRua, nrCEP, nrDDD1, nrFone1, nrDDD2, nrFone2, nrDDDFax, nrFax, dsEmail, cdEmpRastrea, cdEnderRastr, cdEmpRastrea2, cdEnderRastr2, dtVctoMapa, dtVctoCapacitacao, dtVctoCalibragem, vlCapPallets, vlTara, flVinculo, nrMetaFinanceiraKm, nrMetaFinanceiraRs, nrCNPJCPFAlienador, dsNomeAlienador, acessorios, antt, null);
        }
        
        /// <summary>
        /// Non-blocking form of the vehicle call. userState travels through InvokeAsync and comes
        /// back in the completed event's args, which lets one handler match each result to the call
        /// that produced it when several calls are in flight.
        /// </summary>
        public void sgrGerarVeiculoV6Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrDDD1, string nrFone1, string nrDDD2, string nrFone2, string nrDDDFax, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, string nrCNPJCPFAlienador, string dsNomeAlienador, int[] acessorios, string antt, object userState) {
            // The delegate is built on first use and kept in the field, so every later call hands
            // InvokeAsync the same instance instead of allocating a new one each time.
            if ((this.sgrGerarVeiculoV6OperationCompleted == null)) {
                // The delegate points at the private bridge below, which turns the library's
                // untyped completion into this operation's typed event.
                this.sgrGerarVeiculoV6OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarVeiculoV6OperationCompleted);
            }
            // InvokeAsync returns at once and the request runs in the background. When it
            // finishes, the cached callback is posted through the synchronization context captured
            // when the call began, so under a UI context the handler runs on that thread. Failures
            // are not thrown here; they arrive in the event args' Error property. The array order
            // and its 64 entries must match the synchronous call above.
            this.InvokeAsync("sgrGerarVeiculoV6", new object[] {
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
                        nrDDD1,
                        nrFone1,
                        nrDDD2,
                        nrFone2,
                        nrDDDFax,
                        nrFax,
                        dsEmail,
                        cdEmpRastrea,
                        cdEnderRastr,
                        cdEmpRastrea2,
                        cdEnderRastr2,
                        dtVctoMapa,
                        dtVctoCapacitacao,
                        dtVctoCalibragem,
                        vlCapPallets,
                        vlTara,
                        flVinculo,
                        nrMetaFinanceiraKm,
                        nrMetaFinanceiraRs,
                        nrCNPJCPFAlienador,
                        dsNomeAlienador,
                        acessorios,
                        antt}, this.sgrGerarVeiculoV6OperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridge between the untyped SendOrPostCallback and the typed sgrGerarVeiculoV6Completed
        /// event. arg is the InvokeCompletedEventArgs that InvokeAsync supplies when it calls the
        /// cached callback.
        /// </summary>
        private void OnsgrGerarVeiculoV6OperationCompleted(object arg) {
            // With no subscriber, the outcome, including any error, is dropped without notice.
            // Attach the handler before starting the call so that no result is missed.
            if ((this.sgrGerarVeiculoV6Completed != null)) {
                // The cast is needed because SendOrPostCallback delivers only an object.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed args. A
                // handler should test Error and Cancelled before reading the result, because the
                // results array carries the response only when the call succeeded.
                this.sgrGerarVeiculoV6Completed(this, new sgrGerarVeiculoV6CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same vehicle registration shape as V6, sent under its own SOAP action, with a 65th
        /// string argument, dtValidadeRNTRC, placed after antt. Like the other date-named strings,
        /// that value goes out without any parsing or format check on this side, so the caller
        /// decides its text format.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarVeiculoV7", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarVeiculoV7(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrDDD1, string nrFone1, string nrDDD2, string nrFone2, string nrDDDFax, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, string nrCNPJCPFAlienador, string dsNomeAlienador, int[] acessorios, string antt, string dtValidadeRNTRC) {
            // Positional array of 65 entries. dtValidadeRNTRC must stay last so that it lines up
            // with the last parameter of the signature Invoke reads; inserting it earlier would
            // shift every later value onto the wrong element.
            object[] results = this.Invoke("sgrGerarVeiculoV7", new object[] {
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
                        nrDDD1,
                        nrFone1,
                        nrDDD2,
                        nrFone2,
                        nrDDDFax,
                        nrFax,
                        dsEmail,
                        cdEmpRastrea,
                        cdEnderRastr,
                        cdEmpRastrea2,
                        cdEnderRastr2,
                        dtVctoMapa,
                        dtVctoCapacitacao,
                        dtVctoCalibragem,
                        vlCapPallets,
                        vlTara,
                        flVinculo,
                        nrMetaFinanceiraKm,
                        nrMetaFinanceiraRs,
                        nrCNPJCPFAlienador,
                        dsNomeAlienador,
                        acessorios,
                        antt,
                        dtValidadeRNTRC});
            // Index 0 holds the operation's return value, and a null response element gives null
            // rather than an exception.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that forwards all 65 arguments in the same order and adds a null
        /// userState.
        /// </summary>
        public void sgrGerarVeiculoV7Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrDDD1, string nrFone1, string nrDDD2, string nrFone2, string nrDDDFax, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, string nrCNPJCPFAlienador, string dsNomeAlienador, int[] acessorios, string antt, string dtValidadeRNTRC) {
            // The trailing null selects the overload below, which takes userState as its last
            // parameter.
            this.sgrGerarVeiculoV7Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpComb, cdTpVeic, cdCor, nrAnoFab, nrAnoMod, cdTipoCar, vlCapVol, vlCapPeso, vlOdometro, cdCidLicencia, nrPlaca, nrFrota, nrChassi, nrRenavam, nrCert, dtEmis, dtTransf, cdpaisorigemProp, cdOrgaEmisRG, dtExped, nrCGCCPF, nrIdent, cdPaisNac, cdNaturalidade, dtNasc, dsNome, dsPai, dsMae, dsConjuge, flSexo, cdCid, dsRua, nrRua, dsBairro, dsComplRua, nrCEP, nrDDD1, nrFone1, nrDDD2, nrFone2, nrDDDFax, nrFax, dsEmail, cdEmpRastrea, cdEnderRastr, cdEmpRastrea2, cdEnderRastr2, dtVctoMapa, dtVctoCapacitacao, dtVctoCalibragem, vlCapPallets, vlTara, flVinculo, nrMetaFinanceiraKm, nrMetaFinanceiraRs, nrCNPJCPFAlienador, dsNomeAlienador, acessorios, antt, dtValidadeRNTRC, null);
        }
        
        /// <summary>
        /// Non-blocking V7 start with the same structure as V6, but it uses its own callback field
        /// and Completed event, so handlers attached for V6 never receive V7 results.
        /// </summary>
        public void sgrGerarVeiculoV7Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrDDD1, string nrFone1, string nrDDD2, string nrFone2, string nrDDDFax, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, string nrCNPJCPFAlienador, string dsNomeAlienador, int[] acessorios, string antt, string dtValidadeRNTRC, object userState) {
            // The callback is cached for V7 only. Sharing V6's field would send V7 completions to
            // the V6 event.
            if ((this.sgrGerarVeiculoV7OperationCompleted == null)) {
                this.sgrGerarVeiculoV7OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarVeiculoV7OperationCompleted);
            }
            // The operation name here must be the name of the method that carries the V7 SOAP
            // attribute, because InvokeAsync uses that name to find the serialization metadata for
            // the request.
            this.InvokeAsync("sgrGerarVeiculoV7", new object[] {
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
                        nrDDD1,
                        nrFone1,
                        nrDDD2,
                        nrFone2,
                        nrDDDFax,
                        nrFax,
                        dsEmail,
                        cdEmpRastrea,
                        cdEnderRastr,
                        cdEmpRastrea2,
                        cdEnderRastr2,
                        dtVctoMapa,
                        dtVctoCapacitacao,
                        dtVctoCalibragem,
                        vlCapPallets,
                        vlTara,
                        flVinculo,
                        nrMetaFinanceiraKm,
                        nrMetaFinanceiraRs,
                        nrCNPJCPFAlienador,
                        dsNomeAlienador,
                        acessorios,
                        antt,
                        dtValidadeRNTRC}, this.sgrGerarVeiculoV7OperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the untyped V7 completion into a raised sgrGerarVeiculoV7Completed event.
        /// </summary>
        private void OnsgrGerarVeiculoV7OperationCompleted(object arg) {
            // Nothing happens when no handler is attached; the response or error is discarded.
            if ((this.sgrGerarVeiculoV7Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The UserState passed on here is the object given to the longer Async overload,
                // or null when the shorter overload was used.
                this.sgrGerarVeiculoV7Completed(this, new sgrGerarVeiculoV7CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one update request with nine arguments. conteudo is typed string, so the caller
        /// must format any numeric or date content as text beforehand. nrProgramacao is also a
        /// string, although most of the other identifiers here are int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAtualizarDocumentoAE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAtualizarDocumentoAE(string chaveacesso, int cdpas, int cdclienteopentech, int cdviagem, int tpdoc, string nrdoc, int cdcampo, string conteudo, string nrProgramacao) {
            // Order matters as in the other calls: nine entries matching the signature position by
            // position, with nrProgramacao last.
            object[] results = this.Invoke("sgrAtualizarDocumentoAE", new object[] {
                        chaveacesso,
                        cdpas,
                        cdclienteopentech,
                        cdviagem,
                        tpdoc,
                        nrdoc,
                        cdcampo,
                        conteudo,
                        nrProgramacao});
            // Takes the single return value at index 0 and casts it to sgrData, and null stays
            // null.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the state-taking overload with userState set to null.
        /// </summary>
        public void sgrAtualizarDocumentoAEAsync(string chaveacesso, int cdpas, int cdclienteopentech, int cdviagem, int tpdoc, string nrdoc, int cdcampo, string conteudo, string nrProgramacao) {
            this.sgrAtualizarDocumentoAEAsync(chaveacesso, cdpas, cdclienteopentech, cdviagem, tpdoc, nrdoc, cdcampo, conteudo, nrProgramacao, null);
        }
        
        /// <summary>
        /// Same asynchronous pattern as the vehicle calls, with a dedicated callback field and
        /// event for this operation.
        /// </summary>
        public void sgrAtualizarDocumentoAEAsync(string chaveacesso, int cdpas, int cdclienteopentech, int cdviagem, int tpdoc, string nrdoc, int cdcampo, string conteudo, string nrProgramacao, object userState) {
            // The delegate is created once and reused by every later call to this overload.
            if ((this.sgrAtualizarDocumentoAEOperationCompleted == null)) {
                this.sgrAtualizarDocumentoAEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAtualizarDocumentoAEOperationCompleted);
            }
            // Returns immediately. Completion is reported through
            // sgrAtualizarDocumentoAECompleted, and exceptions are captured in its Error property
            // instead of being thrown here.
            this.InvokeAsync("sgrAtualizarDocumentoAE", new object[] {
                        chaveacesso,
                        cdpas,
                        cdclienteopentech,
                        cdviagem,
                        tpdoc,
                        nrdoc,
                        cdcampo,
                        conteudo,
                        nrProgramacao}, this.sgrAtualizarDocumentoAEOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed completion event for the document update.
        /// </summary>
        private void OnsgrAtualizarDocumentoAEOperationCompleted(object arg) {
            // The completion is ignored when no handler is attached.
            if ((this.sgrAtualizarDocumentoAECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four fields of the library args are copied unchanged into the typed args,
                // and userState comes back exactly as supplied.
                this.sgrAtualizarDocumentoAECompleted(this, new sgrAtualizarDocumentoAECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the other calls shown, this one returns a plain string rather than sgrData, so
        /// the caller gets the response element's text directly, with no status wrapper around it.
        /// It sends four arguments: the access key, two int codes and cdviag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarHashCliente", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string sgrGerarHashCliente(string chaveacesso, int cdpas, int cdclienteopentech, int cdviag) {
            // The four entries follow the signature order, and cdviag is last.
            object[] results = this.Invoke("sgrGerarHashCliente", new object[] {
                        chaveacesso,
                        cdpas,
                        cdclienteopentech,
                        cdviag});
            // The cast to string fails only if the deserialized value is not a string. Otherwise
            // the text, or null, reaches the caller unchanged.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts the hash request without caller state and forwards a null userState.
        /// </summary>
        public void sgrGerarHashClienteAsync(string chaveacesso, int cdpas, int cdclienteopentech, int cdviag) {
            this.sgrGerarHashClienteAsync(chaveacesso, cdpas, cdclienteopentech, cdviag, null);
        }
        
        /// <summary>
        /// Non-blocking form of the hash request. Its result reaches sgrGerarHashClienteCompleted,
        /// whose typed args wrap a string result rather than sgrData.
        /// </summary>
        public void sgrGerarHashClienteAsync(string chaveacesso, int cdpas, int cdclienteopentech, int cdviag, object userState) {
            // Lazily creates the callback once and keeps it for reuse.
            if ((this.sgrGerarHashClienteOperationCompleted == null)) {
                this.sgrGerarHashClienteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarHashClienteOperationCompleted);
            }
            // The operation name must match the synchronous method's name so that InvokeAsync
            // finds the same request layout.
            this.InvokeAsync("sgrGerarHashCliente", new object[] {
                        chaveacesso,
                        cdpas,
                        cdclienteopentech,
                        cdviag}, this.sgrGerarHashClienteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the finished hash request to sgrGerarHashClienteCompleted.
        /// </summary>
        private void OnsgrGerarHashClienteOperationCompleted(object arg) {
            // Nothing is raised when no handler is attached.
            if ((this.sgrGerarHashClienteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged in the typed
                // args.
                this.sgrGerarHashClienteCompleted(this, new sgrGerarHashClienteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only call here that sends a complex object: XmlSerializer turns programacao into
        /// nested elements inside the wrapper. What the server receives therefore depends on how
        /// the Programacao type is laid out for serialization, not on this method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarProgramacao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarProgramacao(string chaveacesso, int cdpas, int cdcliente, Programacao programacao) {
            // The array has four entries in signature order, with the Programacao instance last.
            object[] results = this.Invoke("sgrAdicionarProgramacao", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        programacao});
            // Returns the sgrData at index 0, or null when the response element is empty.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, so completions of concurrent adds cannot be told apart
        /// by state.
        /// </summary>
        public void sgrAdicionarProgramacaoAsync(string chaveacesso, int cdpas, int cdcliente, Programacao programacao) {
            this.sgrAdicionarProgramacaoAsync(chaveacesso, cdpas, cdcliente, programacao, null);
        }
        
        /// <summary>
        /// Non-blocking add. The Programacao instance is serialized when the request is sent in the
        /// background, so changing it after this call returns may affect what is sent.
        /// </summary>
        public void sgrAdicionarProgramacaoAsync(string chaveacesso, int cdpas, int cdcliente, Programacao programacao, object userState) {
            // The delegate is cached for reuse on later calls.
            if ((this.sgrAdicionarProgramacaoOperationCompleted == null)) {
                this.sgrAdicionarProgramacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarProgramacaoOperationCompleted);
            }
            // Returns immediately, and the outcome arrives through
            // sgrAdicionarProgramacaoCompleted.
            this.InvokeAsync("sgrAdicionarProgramacao", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        programacao}, this.sgrAdicionarProgramacaoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the add completion to its typed event.
        /// </summary>
        private void OnsgrAdicionarProgramacaoOperationCompleted(object arg) {
            // The result is dropped if no handler is attached.
            if ((this.sgrAdicionarProgramacaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the same four values the library reported.
                this.sgrAdicionarProgramacaoCompleted(this, new sgrAdicionarProgramacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Cancellation request: cdMotivoCancelaProg goes out as a plain int, with no local check
        /// on its range, and dsDetalhamentoCancela and dsEmail pass through as free text, including
        /// null or empty values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrCancelaProgramacao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrCancelaProgramacao(string chaveacesso, int cdpas, int cdcliente, int cdProgramacao, int cdMotivoCancelaProg, string dsDetalhamentoCancela, string dsEmail) {
            // Seven entries in signature order, ending with dsEmail.
            object[] results = this.Invoke("sgrCancelaProgramacao", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdProgramacao,
                        cdMotivoCancelaProg,
                        dsDetalhamentoCancela,
                        dsEmail});
            // Index 0 is the single return value, cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Shorthand overload that supplies a null userState.
        /// </summary>
        public void sgrCancelaProgramacaoAsync(string chaveacesso, int cdpas, int cdcliente, int cdProgramacao, int cdMotivoCancelaProg, string dsDetalhamentoCancela, string dsEmail) {
            this.sgrCancelaProgramacaoAsync(chaveacesso, cdpas, cdcliente, cdProgramacao, cdMotivoCancelaProg, dsDetalhamentoCancela, dsEmail, null);
        }
        
        /// <summary>
        /// Non-blocking cancellation, reported through sgrCancelaProgramacaoCompleted with the
        /// supplied userState.
        /// </summary>
        public void sgrCancelaProgramacaoAsync(string chaveacesso, int cdpas, int cdcliente, int cdProgramacao, int cdMotivoCancelaProg, string dsDetalhamentoCancela, string dsEmail, object userState) {
            // The callback is built on first use only.
            if ((this.sgrCancelaProgramacaoOperationCompleted == null)) {
                this.sgrCancelaProgramacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrCancelaProgramacaoOperationCompleted);
            }
            // The operation name selects the cancellation layout, and the argument order must
            // match the synchronous form.
            this.InvokeAsync("sgrCancelaProgramacao", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdProgramacao,
                        cdMotivoCancelaProg,
                        dsDetalhamentoCancela,
                        dsEmail}, this.sgrCancelaProgramacaoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the finished cancellation to its typed event.
        /// </summary>
        private void OnsgrCancelaProgramacaoOperationCompleted(object arg) {
            // The completion is discarded when no handler is attached.
            if ((this.sgrCancelaProgramacaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The library's Results, Error, Cancelled and UserState are passed through
                // unchanged.
                this.sgrCancelaProgramacaoCompleted(this, new sgrCancelaProgramacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same argument types and positions as sgrCancelaProgramacao but is sent under a
        /// different SOAP action and operation name. The two calls are not interchangeable, even
        /// though their arrays look identical.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrCancelaAgendaProgramacao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrCancelaAgendaProgramacao(string chaveacesso, int cdpas, int cdcliente, int cdProgramacao, int cdMotivoCancelaAgendaProg, string dsDetalhamentoCancelaAgendaProg, string dsEmail) {
            // Seven entries in signature order, and the operation name decides which remote action
            // receives them.
            object[] results = this.Invoke("sgrCancelaAgendaProgramacao", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdProgramacao,
                        cdMotivoCancelaAgendaProg,
                        dsDetalhamentoCancelaAgendaProg,
                        dsEmail});
            // Returns the sgrData found at index 0.
            return ((sgrData)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void sgrCancelaAgendaProgramacaoAsync(string chaveacesso, int cdpas, int cdcliente, int cdProgramacao, int cdMotivoCancelaAgendaProg, string dsDetalhamentoCancelaAgendaProg, string dsEmail) {
            this.sgrCancelaAgendaProgramacaoAsync(chaveacesso, cdpas, cdcliente, cdProgramacao, cdMotivoCancelaAgendaProg, dsDetalhamentoCancelaAgendaProg, dsEmail, null);
        }
        
        /// <summary>
        /// Non-blocking form, reported through sgrCancelaAgendaProgramacaoCompleted.
        /// </summary>
        public void sgrCancelaAgendaProgramacaoAsync(string chaveacesso, int cdpas, int cdcliente, int cdProgramacao, int cdMotivoCancelaAgendaProg, string dsDetalhamentoCancelaAgendaProg, string dsEmail, object userState) {
            // Keeps a separate cached callback so that its completions never reach the plain
            // cancellation event.
            if ((this.sgrCancelaAgendaProgramacaoOperationCompleted == null)) {
                this.sgrCancelaAgendaProgramacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrCancelaAgendaProgramacaoOperationCompleted);
            }
            // Returns immediately, and errors come back in the event args instead of being thrown.
            this.InvokeAsync("sgrCancelaAgendaProgramacao", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdProgramacao,
                        cdMotivoCancelaAgendaProg,
                        dsDetalhamentoCancelaAgendaProg,
                        dsEmail}, this.sgrCancelaAgendaProgramacaoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges this operation's completion to its typed event.
        /// </summary>
        private void OnsgrCancelaAgendaProgramacaoOperationCompleted(object arg) {
            // Nothing is raised without a subscriber.
            if ((this.sgrCancelaAgendaProgramacaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The UserState passed on is whatever the caller gave the longer Async overload.
                this.sgrCancelaAgendaProgramacaoCompleted(this, new sgrCancelaAgendaProgramacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only call here that takes System.DateTime values. XmlSerializer writes them as
        /// xs:dateTime: a Utc Kind is marked Z, a Local Kind carries the machine's offset, and
        /// Unspecified carries no offset. The Kind the caller chooses therefore changes how
        /// dtRealIniCarreg and dtRealFimCarreg read on the server. The three decimal quantities are
        /// written in invariant format, whatever the thread culture.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrBaixarProgramacao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrBaixarProgramacao(string chaveacesso, int cdpas, int cdcliente, int cdProgramacao, string nrCGCCPFLocalBaixa, System.DateTime dtRealIniCarreg, System.DateTime dtRealFimCarreg, decimal vlPesoCarreg, decimal vlCubagemCarreg, decimal vlVolumeCarreg, string dsDetalhamentoBaixa) {
            // Eleven entries in signature order. The DateTime and decimal values are boxed into
            // the array and converted to text only during serialization.
            object[] results = this.Invoke("sgrBaixarProgramacao", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        cdProgramacao,
                        nrCGCCPFLocalBaixa,
                        dtRealIniCarreg,
                        dtRealFimCarreg,
                        vlPesoCarreg,
                        vlCubagemCarreg,
                        vlVolumeCarreg,
                        dsDetalhamentoBaixa});
            // Index 0 holds the response, cast to sgrData. This call is synchronous only and
            // blocks until the reply arrives or the request fails.
            return ((sgrData)(results[0]));
        }
    }
}
