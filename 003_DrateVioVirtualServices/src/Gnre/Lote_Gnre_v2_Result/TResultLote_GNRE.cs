namespace DrateVio.Virtual.Services.Gnre.Lote_Gnre_v2_Result
{
    /// <summary>
    /// The result of a layout 2.00 batch (schema lote_gnre_result_v2.00): the processing status
    /// and one guia a guide, either issued (situacaoGuia 0: bar code, values, due date) or
    /// rejected with its reasons. Written from the fields GnrePE reads.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gnre.pe.gov.br")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.gnre.pe.gov.br", IsNullable=false)]
    public partial class TResultLote_GNRE
    {
        /// <remarks/>
        public TResultLote_GNRESituacaoProcess situacaoProcess { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("guia", IsNullable=false)]
        public TResultLote_GNREGuia[] resultado { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TResultLote_GNRESituacaoProcess
    {
        /// <remarks/>
        public string codigo { get; set; }

        /// <remarks/>
        public string descricao { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TResultLote_GNREGuia
    {
        /// <remarks/>
        public int situacaoGuia { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("itensGNRE", typeof(TResultLote_GNREGuiaItensGNRE))]
        [System.Xml.Serialization.XmlElementAttribute("valorGNRE", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("dataLimitePagamento", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("dataPagamento", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("informacoesComplementares", typeof(TResultLote_GNREGuiaInformacoesComplementares))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName { get; set; }

        /// <remarks/>
        public string linhaDigitavel { get; set; }

        /// <remarks/>
        public string codigoBarras { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("motivo", IsNullable=false)]
        public TResultLote_GNREGuiaMotivo[] motivosRejeicao { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TResultLote_GNREGuiaItensGNRE
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public TResultLote_GNREGuiaItensGNREItem[] item { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TResultLote_GNREGuiaItensGNREItem
    {
        /// <remarks/>
        public string numeroControle { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("valor")]
        public TResultLote_GNREGuiaItensGNREItemValor[] valor { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TResultLote_GNREGuiaItensGNREItemValor
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TResultLote_GNREGuiaItensGNREItemValorTipo tipo { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TResultLote_GNREGuiaInformacoesComplementares
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("informacao")]
        public string[] informacao { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TResultLote_GNREGuiaMotivo
    {
        /// <remarks/>
        public string codigo { get; set; }

        /// <remarks/>
        public string descricao { get; set; }

        /// <remarks/>
        public string campo { get; set; }
    }

    /// <summary>
    /// The kind of a value: 11/12 principal, 21/22 updated, 31/32 penalty, 41/42 interest,
    /// 51/52 monetary correction (ICMS/FP); the first member, Item11, is 0.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public enum TResultLote_GNREGuiaItensGNREItemValorTipo
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Item21,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("22")]
        Item22,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("31")]
        Item31,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("32")]
        Item32,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("41")]
        Item41,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("42")]
        Item42,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("51")]
        Item51,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("52")]
        Item52,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gnre.pe.gov.br", IncludeInSchema=false)]
    public enum ItemsChoiceType
    {
        /// <remarks/>
        itensGNRE,

        /// <remarks/>
        valorGNRE,

        /// <remarks/>
        dataLimitePagamento,

        /// <remarks/>
        dataPagamento,

        /// <remarks/>
        informacoesComplementares,
    }
}
