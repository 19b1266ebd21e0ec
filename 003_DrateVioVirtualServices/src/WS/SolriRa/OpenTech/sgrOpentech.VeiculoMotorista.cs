namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    using DrateVio.Virtual.Services.WS;
    
    
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void sgrGerarVeiculoV2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, int[] acessorios) {
            // Convenience overload that passes a null userState. e.UserState is then null in the
            // handler, so several calls started this way cannot be told apart there; pass a
            // distinct state object through the other overload when that matters.
            this.sgrGerarVeiculoV2Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpComb, cdTpVeic, cdCor, nrAnoFab, nrAnoMod, cdTipoCar, vlCapVol, vlCapPeso, vlOdometro, cdCidLicencia, nrPlaca, nrFrota, nrChassi, nrRenavam, nrCert, dtEmis, dtTransf, cdpaisorigemProp, cdOrgaEmisRG, dtExped, nrCGCCPF, nrIdent, cdPaisNac, cdNaturalidade, dtNasc, dsNome, dsPai, dsMae, dsConjuge, flSexo, cdCid, dsRua, nrRua, dsBairro, dsComplRua, nrCEP, nrFone1, nrFone2, nrFax, dsEmail, cdEmpRastrea, cdEnderRastr, dtVctoMapa, dtVctoCapacitacao, dtVctoCalibragem, vlCapPallets, vlTara, flVinculo, nrMetaFinanceiraKm, nrMetaFinanceiraRs, acessorios, null);
        }
        
        /// <remarks/>
        public void sgrGerarVeiculoV2Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, int[] acessorios, object userState) {
            // The callback is built on first use and kept in the field, so every later call shares
            // one delegate instance. It must be set before InvokeAsync below reads the field.
            if ((this.sgrGerarVeiculoV2OperationCompleted == null)) {
                this.sgrGerarVeiculoV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarVeiculoV2OperationCompleted);
            }
            // The name string, not this method, selects the SOAP metadata: the attribute and
            // parameter list of the proxy method it names drive serialization. The array must
            // follow that parameter order, which is 56 values here. A non-null userState must
            // differ from that of every call still pending on this proxy, or InvokeAsync throws
            // ArgumentException.
            this.InvokeAsync("sgrGerarVeiculoV2", new object[] {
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
                        acessorios}, this.sgrGerarVeiculoV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the call ends, posted to the synchronization context that was current when
        /// InvokeAsync started it, so in a UI application the handler runs on the UI thread.
        /// </summary>
        private void OnsgrGerarVeiculoV2OperationCompleted(object arg) {
            // Checked at completion, so a handler attached after the call started but before it
            // ended still gets the outcome. With no subscriber, the outcome, error included, is
            // reported nowhere.
            if ((this.sgrGerarVeiculoV2Completed != null)) {
                // InvokeAsync always hands its callback an InvokeCompletedEventArgs, so this cast
                // holds. Results is the reply array, with the return value at index 0.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed on, not thrown here, so the handler has to look
                // at them before it uses the result.
                this.sgrGerarVeiculoV2Completed(this, new sgrGerarVeiculoV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarVeiculoV3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarVeiculoV3(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, int[] acessorios) {
            // V3 sends 58 values: V2's 56 plus cdEmpRastrea2 and cdEnderRastr2, placed right after
            // cdEnderRastr. Values bind by position, so swapping two values of the same type, such
            // as nrFone1 and nrFone2, would still serialize and send the wrong data with no error.
            // Date fields such as dtEmis and dtNasc go as plain strings, and nothing here formats
            // or checks them.
            object[] results = this.Invoke("sgrGerarVeiculoV3", new object[] {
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
                        acessorios});
            // Invoke has already thrown a SoapException if the service answered with a fault, so
            // this line only sees a real reply. Index 0 is the return value, and the reference
            // cast lets a null through as null.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrGerarVeiculoV3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, int[] acessorios) {
            // Same null userState as the V2 convenience overload, and the note there applies.
            this.sgrGerarVeiculoV3Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpComb, cdTpVeic, cdCor, nrAnoFab, nrAnoMod, cdTipoCar, vlCapVol, vlCapPeso, vlOdometro, cdCidLicencia, nrPlaca, nrFrota, nrChassi, nrRenavam, nrCert, dtEmis, dtTransf, cdpaisorigemProp, cdOrgaEmisRG, dtExped, nrCGCCPF, nrIdent, cdPaisNac, cdNaturalidade, dtNasc, dsNome, dsPai, dsMae, dsConjuge, flSexo, cdCid, dsRua, nrRua, dsBairro, dsComplRua, nrCEP, nrFone1, nrFone2, nrFax, dsEmail, cdEmpRastrea, cdEnderRastr, cdEmpRastrea2, cdEnderRastr2, dtVctoMapa, dtVctoCapacitacao, dtVctoCalibragem, vlCapPallets, vlTara, flVinculo, nrMetaFinanceiraKm, nrMetaFinanceiraRs, acessorios, null);
        }
        
        /// <remarks/>
        public void sgrGerarVeiculoV3Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, int[] acessorios, object userState) {
            // Built once on first use and shared by all V3 async calls, as for V2.
            if ((this.sgrGerarVeiculoV3OperationCompleted == null)) {
                this.sgrGerarVeiculoV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarVeiculoV3OperationCompleted);
            }
            // Uses the same 58 values in the same order as the synchronous sgrGerarVeiculoV3 named
            // by the string. A parameter added to one list has to be added to the other in the
            // same place.
            this.InvokeAsync("sgrGerarVeiculoV3", new object[] {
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
                        acessorios}, this.sgrGerarVeiculoV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises sgrGerarVeiculoV3Completed only if someone subscribed; otherwise the reply and
        /// any error are dropped.
        /// </summary>
        private void OnsgrGerarVeiculoV3OperationCompleted(object arg) {
            if ((this.sgrGerarVeiculoV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrGerarVeiculoV3Completed(this, new sgrGerarVeiculoV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrGerarVeiculoV4", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrGerarVeiculoV4(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, string nrCNPJCPFAlienador, string dsNomeAlienador, int[] acessorios) {
            // V4 sends 60 values: V3's 58 plus nrCNPJCPFAlienador and dsNomeAlienador, inserted
            // before acessorios, which stays last in all three versions. V2, V3 and V4 are
            // separate SOAP operations, and each method here invokes only its own.
            object[] results = this.Invoke("sgrGerarVeiculoV4", new object[] {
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
                        acessorios});
            // Read like V3: index 0 is cast to sgrData after Invoke has ruled out a fault.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrGerarVeiculoV4Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, string nrCNPJCPFAlienador, string dsNomeAlienador, int[] acessorios) {
            // Passes a null userState again; see the V2 convenience overload.
            this.sgrGerarVeiculoV4Async(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpComb, cdTpVeic, cdCor, nrAnoFab, nrAnoMod, cdTipoCar, vlCapVol, vlCapPeso, vlOdometro, cdCidLicencia, nrPlaca, nrFrota, nrChassi, nrRenavam, nrCert, dtEmis, dtTransf, cdpaisorigemProp, cdOrgaEmisRG, dtExped, nrCGCCPF, nrIdent, cdPaisNac, cdNaturalidade, dtNasc, dsNome, dsPai, dsMae, dsConjuge, flSexo, cdCid, dsRua, nrRua, dsBairro, dsComplRua, nrCEP, nrFone1, nrFone2, nrFax, dsEmail, cdEmpRastrea, cdEnderRastr, cdEmpRastrea2, cdEnderRastr2, dtVctoMapa, dtVctoCapacitacao, dtVctoCalibragem, vlCapPallets, vlTara, flVinculo, nrMetaFinanceiraKm, nrMetaFinanceiraRs, nrCNPJCPFAlienador, dsNomeAlienador, acessorios, null);
        }
        
        /// <remarks/>
        public void sgrGerarVeiculoV4Async(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpComb, int cdTpVeic, int cdCor, int nrAnoFab, int nrAnoMod, int cdTipoCar, decimal vlCapVol, decimal vlCapPeso, decimal vlOdometro, int cdCidLicencia, string nrPlaca, string nrFrota, string nrChassi, string nrRenavam, string nrCert, string dtEmis, string dtTransf, int cdpaisorigemProp, int cdOrgaEmisRG, string dtExped, string nrCGCCPF, string nrIdent, int cdPaisNac, int cdNaturalidade, string dtNasc, string dsNome, string dsPai, string dsMae, string dsConjuge, string flSexo, int cdCid, string dsRua, string nrRua, string dsBairro, string dsComplRua, string nrCEP, string nrFone1, string nrFone2, string nrFax, string dsEmail, int cdEmpRastrea, string cdEnderRastr, int cdEmpRastrea2, string cdEnderRastr2, string dtVctoMapa, string dtVctoCapacitacao, string dtVctoCalibragem, decimal vlCapPallets, decimal vlTara, string flVinculo, decimal nrMetaFinanceiraKm, decimal nrMetaFinanceiraRs, string nrCNPJCPFAlienador, string dsNomeAlienador, int[] acessorios, object userState) {
            // One shared callback for all V4 async calls, created on first use.
            if ((this.sgrGerarVeiculoV4OperationCompleted == null)) {
                this.sgrGerarVeiculoV4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrGerarVeiculoV4OperationCompleted);
            }
            // Must list the same 60 values as the synchronous V4, in that order, because the
            // string picks the attribute and parameter list used to serialize them.
            this.InvokeAsync("sgrGerarVeiculoV4", new object[] {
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
                        acessorios}, this.sgrGerarVeiculoV4OperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports only through sgrGerarVeiculoV4Completed; with no subscriber nothing is reported.
        /// </summary>
        private void OnsgrGerarVeiculoV4OperationCompleted(object arg) {
            if ((this.sgrGerarVeiculoV4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrGerarVeiculoV4Completed(this, new sgrGerarVeiculoV4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAdicionarVeiculoRapido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAdicionarVeiculoRapido(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int[] acessorios) {
            // The short form sends 14 values and leaves out most of what the sgrGerarVeiculo calls
            // carry. Its array follows its own parameter list, not theirs, so cdTpVeic sits sixth
            // here where it is seventh in V2 to V4.
            object[] results = this.Invoke("sgrAdicionarVeiculoRapido", new object[] {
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
                        acessorios});
            // Index 0 is the sgrData reply, and a fault has already thrown in Invoke.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int[] acessorios) {
            // Passes a null userState, as in the other convenience overloads.
            this.sgrAdicionarVeiculoRapidoAsync(chaveacesso, cdpas, cdcliente, cdpaisorigem, cdModVeic, cdTpVeic, cdCor, nrAnoFab, cdTipoCar, cdCidLicencia, nrPlaca, cdEmpRastrea, cdEnderRastr, acessorios, null);
        }
        
        /// <remarks/>
        public void sgrAdicionarVeiculoRapidoAsync(string chaveacesso, int cdpas, int cdcliente, int cdpaisorigem, int cdModVeic, int cdTpVeic, int cdCor, int nrAnoFab, int cdTipoCar, int cdCidLicencia, string nrPlaca, int cdEmpRastrea, string cdEnderRastr, int[] acessorios, object userState) {
            if ((this.sgrAdicionarVeiculoRapidoOperationCompleted == null)) {
                this.sgrAdicionarVeiculoRapidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAdicionarVeiculoRapidoOperationCompleted);
            }
            // The 14 values here must keep the order of the synchronous sgrAdicionarVeiculoRapido,
            // which the string names.
            this.InvokeAsync("sgrAdicionarVeiculoRapido", new object[] {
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
                        acessorios}, this.sgrAdicionarVeiculoRapidoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises sgrAdicionarVeiculoRapidoCompleted only when it has a subscriber.
        /// </summary>
        private void OnsgrAdicionarVeiculoRapidoOperationCompleted(object arg) {
            if ((this.sgrAdicionarVeiculoRapidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAdicionarVeiculoRapidoCompleted(this, new sgrAdicionarVeiculoRapidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAtualizarOperacaoVeiculoMotorista", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAtualizarOperacaoVeiculoMotorista(string chaveacesso, int cdpas, int cdcliente, string flTipo, int cdpaisorigem, string nrPlacanrDocMotorista, int cdoperacao) {
            // Sends 7 values. sgrAtualizarUnidadeRespVeiculoMotorista uses the same layout with
            // cdunidaderesp in place of cdoperacao, both a trailing int, so a call sent to the
            // wrong one of the two still serializes and shows no error here. flTipo and
            // nrPlacanrDocMotorista go as passed, with no check here.
            object[] results = this.Invoke("sgrAtualizarOperacaoVeiculoMotorista", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        flTipo,
                        cdpaisorigem,
                        nrPlacanrDocMotorista,
                        cdoperacao});
            // Index 0 is cast to sgrData, as in the other synchronous calls.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAtualizarOperacaoVeiculoMotoristaAsync(string chaveacesso, int cdpas, int cdcliente, string flTipo, int cdpaisorigem, string nrPlacanrDocMotorista, int cdoperacao) {
            // Passes a null userState, as above.
            this.sgrAtualizarOperacaoVeiculoMotoristaAsync(chaveacesso, cdpas, cdcliente, flTipo, cdpaisorigem, nrPlacanrDocMotorista, cdoperacao, null);
        }
        
        /// <remarks/>
        public void sgrAtualizarOperacaoVeiculoMotoristaAsync(string chaveacesso, int cdpas, int cdcliente, string flTipo, int cdpaisorigem, string nrPlacanrDocMotorista, int cdoperacao, object userState) {
            // Callback built on first use, then shared.
            if ((this.sgrAtualizarOperacaoVeiculoMotoristaOperationCompleted == null)) {
                this.sgrAtualizarOperacaoVeiculoMotoristaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAtualizarOperacaoVeiculoMotoristaOperationCompleted);
            }
            // Same 7 values, in the same order, as the synchronous
            // sgrAtualizarOperacaoVeiculoMotorista.
            this.InvokeAsync("sgrAtualizarOperacaoVeiculoMotorista", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        flTipo,
                        cdpaisorigem,
                        nrPlacanrDocMotorista,
                        cdoperacao}, this.sgrAtualizarOperacaoVeiculoMotoristaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises its Completed event only when someone subscribed.
        /// </summary>
        private void OnsgrAtualizarOperacaoVeiculoMotoristaOperationCompleted(object arg) {
            if ((this.sgrAtualizarOperacaoVeiculoMotoristaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAtualizarOperacaoVeiculoMotoristaCompleted(this, new sgrAtualizarOperacaoVeiculoMotoristaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrAtualizarUnidadeRespVeiculoMotorista", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrAtualizarUnidadeRespVeiculoMotorista(string chaveacesso, int cdpas, int cdcliente, string flTipo, int cdpaisorigem, string nrPlacanrDocMotorista, int cdunidaderesp) {
            // Differs from the operation update only in its name and in the seventh value,
            // cdunidaderesp, so keep the two apart when changing either.
            object[] results = this.Invoke("sgrAtualizarUnidadeRespVeiculoMotorista", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        flTipo,
                        cdpaisorigem,
                        nrPlacanrDocMotorista,
                        cdunidaderesp});
            // Index 0 is the reply, cast to sgrData.
            return ((sgrData)(results[0]));
        }
        
        /// <remarks/>
        public void sgrAtualizarUnidadeRespVeiculoMotoristaAsync(string chaveacesso, int cdpas, int cdcliente, string flTipo, int cdpaisorigem, string nrPlacanrDocMotorista, int cdunidaderesp) {
            this.sgrAtualizarUnidadeRespVeiculoMotoristaAsync(chaveacesso, cdpas, cdcliente, flTipo, cdpaisorigem, nrPlacanrDocMotorista, cdunidaderesp, null);
        }
        
        /// <remarks/>
        public void sgrAtualizarUnidadeRespVeiculoMotoristaAsync(string chaveacesso, int cdpas, int cdcliente, string flTipo, int cdpaisorigem, string nrPlacanrDocMotorista, int cdunidaderesp, object userState) {
            if ((this.sgrAtualizarUnidadeRespVeiculoMotoristaOperationCompleted == null)) {
                this.sgrAtualizarUnidadeRespVeiculoMotoristaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrAtualizarUnidadeRespVeiculoMotoristaOperationCompleted);
            }
            // Must match the synchronous method's 7 parameters in order, because the string
            // selects it.
            this.InvokeAsync("sgrAtualizarUnidadeRespVeiculoMotorista", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        flTipo,
                        cdpaisorigem,
                        nrPlacanrDocMotorista,
                        cdunidaderesp}, this.sgrAtualizarUnidadeRespVeiculoMotoristaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports through sgrAtualizarUnidadeRespVeiculoMotoristaCompleted; without a subscriber
        /// the outcome is dropped.
        /// </summary>
        private void OnsgrAtualizarUnidadeRespVeiculoMotoristaOperationCompleted(object arg) {
            if ((this.sgrAtualizarUnidadeRespVeiculoMotoristaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrAtualizarUnidadeRespVeiculoMotoristaCompleted(this, new sgrAtualizarUnidadeRespVeiculoMotoristaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
