namespace DrateVio.Virtual.Services.WS.GNRE.RJ
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.openuri.org/")]
    public partial class ChamadaDadosCDIWebService
    {

        private ItemCDIRetorno[] itensCDIRetornoField;

        private Retorno retornoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ItemCDIRetorno[] ItensCDIRetorno
        {
            get
            {
                return this.itensCDIRetornoField;
            }
            set
            {
                this.itensCDIRetornoField = value;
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
    }
}
