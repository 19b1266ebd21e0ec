namespace DrateVio.Virtual.Services.WS.GNRE.RJ
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.openuri.org/")]
    public partial class DocumentosRetorno
    {

        private string dataPagamentoField;

        private ItemPagamentoRetorno[] itensRetornoField;

        private string listaCodigoBarraField;

        private string msgInsercaoField;

        private string nossoNumeroSEFAZField;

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
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ItemPagamentoRetorno[] ItensRetorno
        {
            get
            {
                return this.itensRetornoField;
            }
            set
            {
                this.itensRetornoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ListaCodigoBarra
        {
            get
            {
                return this.listaCodigoBarraField;
            }
            set
            {
                this.listaCodigoBarraField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MsgInsercao
        {
            get
            {
                return this.msgInsercaoField;
            }
            set
            {
                this.msgInsercaoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NossoNumeroSEFAZ
        {
            get
            {
                return this.nossoNumeroSEFAZField;
            }
            set
            {
                this.nossoNumeroSEFAZField = value;
            }
        }
    }
}
