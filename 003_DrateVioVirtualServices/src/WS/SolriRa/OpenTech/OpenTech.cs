namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    using System.Data;
    
    
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void sgrRelRotaClienteAsync(string chaveacesso, int cdpas, int cdcliente, string tiporelatorio, object userState) {
            if ((this.sgrRelRotaClienteOperationCompleted == null)) {
                this.sgrRelRotaClienteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelRotaClienteOperationCompleted);
            }
            this.InvokeAsync("sgrRelRotaCliente", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        tiporelatorio}, this.sgrRelRotaClienteOperationCompleted, userState);
        }

        private void OnsgrRelRotaClienteOperationCompleted(object arg) {
            if ((this.sgrRelRotaClienteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrRelRotaClienteCompleted(this, new sgrRelRotaClienteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sgrRelPFCliente", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public sgrData sgrRelPFCliente(string chaveacesso, int cdpas, int cdcliente, string flVinculo) {
            object[] results = this.Invoke("sgrRelPFCliente", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        flVinculo});
            return ((sgrData)(results[0]));
        }

        /// <remarks/>
        public void sgrRelPFClienteAsync(string chaveacesso, int cdpas, int cdcliente, string flVinculo) {
            this.sgrRelPFClienteAsync(chaveacesso, cdpas, cdcliente, flVinculo, null);
        }

        /// <remarks/>
        public void sgrRelPFClienteAsync(string chaveacesso, int cdpas, int cdcliente, string flVinculo, object userState) {
            if ((this.sgrRelPFClienteOperationCompleted == null)) {
                this.sgrRelPFClienteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsgrRelPFClienteOperationCompleted);
            }
            this.InvokeAsync("sgrRelPFCliente", new object[] {
                        chaveacesso,
                        cdpas,
                        cdcliente,
                        flVinculo}, this.sgrRelPFClienteOperationCompleted, userState);
        }

        private void OnsgrRelPFClienteOperationCompleted(object arg) {
            if ((this.sgrRelPFClienteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sgrRelPFClienteCompleted(this, new sgrRelPFClienteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrData {
        
        private int returnIDField;
        
        private string returnDescriptionField;
        
        private string returnKeyField;
        
        private DataSet returnDatasetField;
        
        /// <remarks/>
        public int ReturnID {
            get {
                return this.returnIDField;
            }
            set {
                this.returnIDField = value;
            }
        }
        
        /// <remarks/>
        public string ReturnDescription {
            get {
                return this.returnDescriptionField;
            }
            set {
                this.returnDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string ReturnKey {
            get {
                return this.returnKeyField;
            }
            set {
                this.returnKeyField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataSet ReturnDataset {
            get {
                return this.returnDatasetField;
            }
            set {
                this.returnDatasetField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrDocumento {
        
        private string nrDocField;
        
        private int tpDocField;
        
        private decimal valorDocField;
        
        private int tpOperacaoField;
        
        private System.DateTime dtPrevistaField;
        
        private string dtPrevistaSaidaField;
        
        private int cdCidField;
        
        private string dsRuaField;
        
        private string nrRuaField;
        
        private string complementoRuaField;
        
        private string dsBairroField;
        
        private string nrCepField;
        
        private string nrFone1Field;
        
        private string nrFone2Field;
        
        private int cdEmbarcadorField;
        
        private string nrCnpjCpfEmitenteField;
        
        private float latitudeField;
        
        private float longitudeField;
        
        private string dsNomeField;
        
        private int qtVolumesField;
        
        private int qtPecasField;
        
        /// <remarks/>
        public string nrDoc {
            get {
                return this.nrDocField;
            }
            set {
                this.nrDocField = value;
            }
        }
        
        /// <remarks/>
        public int tpDoc {
            get {
                return this.tpDocField;
            }
            set {
                this.tpDocField = value;
            }
        }
        
        /// <remarks/>
        public decimal valorDoc {
            get {
                return this.valorDocField;
            }
            set {
                this.valorDocField = value;
            }
        }
        
        /// <remarks/>
        public int tpOperacao {
            get {
                return this.tpOperacaoField;
            }
            set {
                this.tpOperacaoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime dtPrevista {
            get {
                return this.dtPrevistaField;
            }
            set {
                this.dtPrevistaField = value;
            }
        }
        
        /// <remarks/>
        public string dtPrevistaSaida {
            get {
                return this.dtPrevistaSaidaField;
            }
            set {
                this.dtPrevistaSaidaField = value;
            }
        }
        
        /// <remarks/>
        public int cdCid {
            get {
                return this.cdCidField;
            }
            set {
                this.cdCidField = value;
            }
        }
        
        /// <remarks/>
        public string dsRua {
            get {
                return this.dsRuaField;
            }
            set {
                this.dsRuaField = value;
            }
        }
        
        /// <remarks/>
        public string nrRua {
            get {
                return this.nrRuaField;
            }
            set {
                this.nrRuaField = value;
            }
        }
        
        /// <remarks/>
        public string complementoRua {
            get {
                return this.complementoRuaField;
            }
            set {
                this.complementoRuaField = value;
            }
        }
        
        /// <remarks/>
        public string dsBairro {
            get {
                return this.dsBairroField;
            }
            set {
                this.dsBairroField = value;
            }
        }
        
        /// <remarks/>
        public string nrCep {
            get {
                return this.nrCepField;
            }
            set {
                this.nrCepField = value;
            }
        }
        
        /// <remarks/>
        public string nrFone1 {
            get {
                return this.nrFone1Field;
            }
            set {
                this.nrFone1Field = value;
            }
        }
        
        /// <remarks/>
        public string nrFone2 {
            get {
                return this.nrFone2Field;
            }
            set {
                this.nrFone2Field = value;
            }
        }
        
        /// <remarks/>
        public int cdEmbarcador {
            get {
                return this.cdEmbarcadorField;
            }
            set {
                this.cdEmbarcadorField = value;
            }
        }
        
        /// <remarks/>
        public string nrCnpjCpfEmitente {
            get {
                return this.nrCnpjCpfEmitenteField;
            }
            set {
                this.nrCnpjCpfEmitenteField = value;
            }
        }
        
        /// <remarks/>
        public float Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <remarks/>
        public float Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        /// <remarks/>
        public string dsNome {
            get {
                return this.dsNomeField;
            }
            set {
                this.dsNomeField = value;
            }
        }
        
        /// <remarks/>
        public int qtVolumes {
            get {
                return this.qtVolumesField;
            }
            set {
                this.qtVolumesField = value;
            }
        }
        
        /// <remarks/>
        public int qtPecas {
            get {
                return this.qtPecasField;
            }
            set {
                this.qtPecasField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrItensPedido {

        private int cdItemField;

        private string dsItemField;

        private int vlQtdePecasField;

        private double vlPesoField;

        /// <remarks/>
        public int cdItem {
            get {
                return this.cdItemField;
            }
            set {
                this.cdItemField = value;
            }
        }

        /// <remarks/>
        public string dsItem {
            get {
                return this.dsItemField;
            }
            set {
                this.dsItemField = value;
            }
        }

        /// <remarks/>
        public int vlQtdePecas {
            get {
                return this.vlQtdePecasField;
            }
            set {
                this.vlQtdePecasField = value;
            }
        }

        /// <remarks/>
        public double vlPeso {
            get {
                return this.vlPesoField;
            }
            set {
                this.vlPesoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DestinatarioProgramacao {
        
        private int cdProgramacaoField;
        
        private int cdProgramacaoDestinatarioField;
        
        private System.Nullable<int> cdTipoOperacaoProgramacaoField;
        
        private string nrCGCCPFLocalDescargaField;
        
        private string dsCliDestinoField;
        
        private System.Nullable<int> cdCidDestinoField;
        
        private System.Nullable<System.DateTime> dtPrevChegadaField;
        
        private System.Nullable<int> cdProdutoDestinatarioField;
        
        private decimal vlProdutoDestinatarioField;
        
        private string nrControleProgramacao1Field;
        
        private string nrControleProgramacao2Field;
        
        private string nrControleProgramacao3Field;
        
        private string nrControleProgramacao4Field;
        
        private string nrControleProgramacao5Field;
        
        private string nrControleProgramacao6Field;
        
        private string nrControleProgramacao7Field;
        
        private string nrControleProgramacao8Field;
        
        private string nrControleProgramacao9Field;
        
        private string nrControleProgramacao10Field;
        
        private System.Nullable<int> cdOpAlterField;
        
        private int cdCliField;
        
        private System.Nullable<System.DateTime> dtAlterField;
        
        private System.Nullable<decimal> vlItemField;
        
        private System.Nullable<int> flTrocaNotaField;
        
        private System.Nullable<System.DateTime> dtPrevSaidaField;
        
        private string dsNomeVendedorField;
        
        private string nrFoneVendedorField;
        
        private string dsEmailVendedorField;
        
        private string nrPedidoField;
        
        private sgrItensPedido sgrItensPedidoField;
        
        private string vlSeqCliField;
        
        private string dsRuaField;
        
        private string nrRuaField;
        
        private string complementoRuaField;
        
        private string dsBairroField;
        
        private string nrCEPField;
        
        private System.Nullable<int> cdCidIbgeField;
        
        private string telefoneField;
        
        private string celularField;
        
        private System.Nullable<float> latitudeField;
        
        private System.Nullable<float> longitudeField;
        
        private System.Nullable<int> flReentregaField;
        
        /// <remarks/>
        public int cdProgramacao {
            get {
                return this.cdProgramacaoField;
            }
            set {
                this.cdProgramacaoField = value;
            }
        }
        
        /// <remarks/>
        public int cdProgramacaoDestinatario {
            get {
                return this.cdProgramacaoDestinatarioField;
            }
            set {
                this.cdProgramacaoDestinatarioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdTipoOperacaoProgramacao {
            get {
                return this.cdTipoOperacaoProgramacaoField;
            }
            set {
                this.cdTipoOperacaoProgramacaoField = value;
            }
        }
        
        /// <remarks/>
        public string nrCGCCPFLocalDescarga {
            get {
                return this.nrCGCCPFLocalDescargaField;
            }
            set {
                this.nrCGCCPFLocalDescargaField = value;
            }
        }
        
        /// <remarks/>
        public string dsCliDestino {
            get {
                return this.dsCliDestinoField;
            }
            set {
                this.dsCliDestinoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdCidDestino {
            get {
                return this.cdCidDestinoField;
            }
            set {
                this.cdCidDestinoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dtPrevChegada {
            get {
                return this.dtPrevChegadaField;
            }
            set {
                this.dtPrevChegadaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdProdutoDestinatario {
            get {
                return this.cdProdutoDestinatarioField;
            }
            set {
                this.cdProdutoDestinatarioField = value;
            }
        }
        
        /// <remarks/>
        public decimal vlProdutoDestinatario {
            get {
                return this.vlProdutoDestinatarioField;
            }
            set {
                this.vlProdutoDestinatarioField = value;
            }
        }
        
        /// <remarks/>
        public string nrControleProgramacao1 {
            get {
                return this.nrControleProgramacao1Field;
            }
            set {
                this.nrControleProgramacao1Field = value;
            }
        }
        
        /// <remarks/>
        public string nrControleProgramacao2 {
            get {
                return this.nrControleProgramacao2Field;
            }
            set {
                this.nrControleProgramacao2Field = value;
            }
        }
        
        /// <remarks/>
        public string nrControleProgramacao3 {
            get {
                return this.nrControleProgramacao3Field;
            }
            set {
                this.nrControleProgramacao3Field = value;
            }
        }
        
        /// <remarks/>
        public string nrControleProgramacao4 {
            get {
                return this.nrControleProgramacao4Field;
            }
            set {
                this.nrControleProgramacao4Field = value;
            }
        }
        
        /// <remarks/>
        public string nrControleProgramacao5 {
            get {
                return this.nrControleProgramacao5Field;
            }
            set {
                this.nrControleProgramacao5Field = value;
            }
        }
        
        /// <remarks/>
        public string nrControleProgramacao6 {
            get {
                return this.nrControleProgramacao6Field;
            }
            set {
                this.nrControleProgramacao6Field = value;
            }
        }
        
        /// <remarks/>
        public string nrControleProgramacao7 {
            get {
                return this.nrControleProgramacao7Field;
            }
            set {
                this.nrControleProgramacao7Field = value;
            }
        }
        
        /// <remarks/>
        public string nrControleProgramacao8 {
            get {
                return this.nrControleProgramacao8Field;
            }
            set {
                this.nrControleProgramacao8Field = value;
            }
        }
        
        /// <remarks/>
        public string nrControleProgramacao9 {
            get {
                return this.nrControleProgramacao9Field;
            }
            set {
                this.nrControleProgramacao9Field = value;
            }
        }
        
        /// <remarks/>
        public string nrControleProgramacao10 {
            get {
                return this.nrControleProgramacao10Field;
            }
            set {
                this.nrControleProgramacao10Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdOpAlter {
            get {
                return this.cdOpAlterField;
            }
            set {
                this.cdOpAlterField = value;
            }
        }
        
        /// <remarks/>
        public int cdCli {
            get {
                return this.cdCliField;
            }
            set {
                this.cdCliField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dtAlter {
            get {
                return this.dtAlterField;
            }
            set {
                this.dtAlterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> vlItem {
            get {
                return this.vlItemField;
            }
            set {
                this.vlItemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> flTrocaNota {
            get {
                return this.flTrocaNotaField;
            }
            set {
                this.flTrocaNotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dtPrevSaida {
            get {
                return this.dtPrevSaidaField;
            }
            set {
                this.dtPrevSaidaField = value;
            }
        }
        
        /// <remarks/>
        public string dsNomeVendedor {
            get {
                return this.dsNomeVendedorField;
            }
            set {
                this.dsNomeVendedorField = value;
            }
        }
        
        /// <remarks/>
        public string nrFoneVendedor {
            get {
                return this.nrFoneVendedorField;
            }
            set {
                this.nrFoneVendedorField = value;
            }
        }
        
        /// <remarks/>
        public string dsEmailVendedor {
            get {
                return this.dsEmailVendedorField;
            }
            set {
                this.dsEmailVendedorField = value;
            }
        }
        
        /// <remarks/>
        public string nrPedido {
            get {
                return this.nrPedidoField;
            }
            set {
                this.nrPedidoField = value;
            }
        }
        
        /// <remarks/>
        public sgrItensPedido sgrItensPedido {
            get {
                return this.sgrItensPedidoField;
            }
            set {
                this.sgrItensPedidoField = value;
            }
        }
        
        /// <remarks/>
        public string vlSeqCli {
            get {
                return this.vlSeqCliField;
            }
            set {
                this.vlSeqCliField = value;
            }
        }
        
        /// <remarks/>
        public string dsRua {
            get {
                return this.dsRuaField;
            }
            set {
                this.dsRuaField = value;
            }
        }
        
        /// <remarks/>
        public string nrRua {
            get {
                return this.nrRuaField;
            }
            set {
                this.nrRuaField = value;
            }
        }
        
        /// <remarks/>
        public string complementoRua {
            get {
                return this.complementoRuaField;
            }
            set {
                this.complementoRuaField = value;
            }
        }
        
        /// <remarks/>
        public string dsBairro {
            get {
                return this.dsBairroField;
            }
            set {
                this.dsBairroField = value;
            }
        }
        
        /// <remarks/>
        public string nrCEP {
            get {
                return this.nrCEPField;
            }
            set {
                this.nrCEPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdCidIbge {
            get {
                return this.cdCidIbgeField;
            }
            set {
                this.cdCidIbgeField = value;
            }
        }
        
        /// <remarks/>
        public string telefone {
            get {
                return this.telefoneField;
            }
            set {
                this.telefoneField = value;
            }
        }
        
        /// <remarks/>
        public string celular {
            get {
                return this.celularField;
            }
            set {
                this.celularField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> flReentrega {
            get {
                return this.flReentregaField;
            }
            set {
                this.flReentregaField = value;
            }
        }
    }
}
