namespace DrateVio.Virtual.Services.WS.GNRE.RJ
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.openuri.org/")]
    public partial class ConsultaDadosWebService
    {

        private DocumentosRetorno[] docsRetornoField;

        private string idSessaoField;

        private FalhaSessaoLote[] listaFalhaField;

        private Retorno retornoField;

        private string statusField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public DocumentosRetorno[] DocsRetorno
        {
            get
            {
                return this.docsRetornoField;
            }
            set
            {
                this.docsRetornoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IdSessao
        {
            get
            {
                return this.idSessaoField;
            }
            set
            {
                this.idSessaoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public FalhaSessaoLote[] ListaFalha
        {
            get
            {
                return this.listaFalhaField;
            }
            set
            {
                this.listaFalhaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Retorno Retorno
        {
            get
            {
                return this.retornoField;
            }
            set
            {
                this.retornoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
    }
}
