namespace DrateVio.Virtual.Services.WS.GNRE.RJ
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.openuri.org/")]
    public partial class DocumentoProcEspecial
    {

        private string dataPagamentoField;

        private System.Nullable<long> inscEstadualField;

        private ItemPagamentoICMS[] itensPagamentosField;

        private System.Nullable<long> naturezaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DataPagamento
        {
            get
            {
                return this.dataPagamentoField;
            }
            set
            {
                this.dataPagamentoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> InscEstadual
        {
            get
            {
                return this.inscEstadualField;
            }
            set
            {
                this.inscEstadualField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ItemPagamentoICMS[] ItensPagamentos
        {
            get
            {
                return this.itensPagamentosField;
            }
            set
            {
                this.itensPagamentosField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Natureza
        {
            get
            {
                return this.naturezaField;
            }
            set
            {
                this.naturezaField = value;
            }
        }
    }
}
