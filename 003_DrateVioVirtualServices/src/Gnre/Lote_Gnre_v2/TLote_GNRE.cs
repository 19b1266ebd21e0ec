namespace DrateVio.Virtual.Services.Gnre.Lote_Gnre_v2
{
    /// <summary>
    /// A GNRE batch in layout 2.00 (schema lote_gnre_v2.00): each guide (TDadosGNRE) is a
    /// sequence of elements named by ItemsElementName, with its items (itensGNRE). Written from
    /// the fields GnrePE fills.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gnre.pe.gov.br")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.gnre.pe.gov.br", IsNullable=false)]
    public partial class TLote_GNRE
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("TDadosGNRE", IsNullable=false)]
        public TLote_GNRETDadosGNRE[] guias { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TLote_GNRETDadosGNRE
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ufFavorecida", typeof(TUf))]
        [System.Xml.Serialization.XmlElementAttribute("tipoGnre", typeof(TLote_GNRETDadosGNRETipoGnre))]
        [System.Xml.Serialization.XmlElementAttribute("contribuinteEmitente", typeof(TLote_GNRETDadosGNREContribuinteEmitente))]
        [System.Xml.Serialization.XmlElementAttribute("itensGNRE", typeof(TLote_GNRETDadosGNREItensGNRE))]
        [System.Xml.Serialization.XmlElementAttribute("valorGNRE", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("dataPagamento", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TLote_GNRETDadosGNREVersao versao { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TLote_GNRETDadosGNREContribuinteEmitente
    {
        /// <remarks/>
        public TIdentificacao2 identificacao { get; set; }

        /// <remarks/>
        public string razaoSocial { get; set; }

        /// <remarks/>
        public string endereco { get; set; }

        /// <remarks/>
        public string municipio { get; set; }

        /// <remarks/>
        public TUf uf { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ufSpecified { get; set; }

        /// <remarks/>
        public string cep { get; set; }
    }

    /// <summary>A party by CNPJ or by state registration (IE).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gnre.pe.gov.br")]
    public partial class TIdentificacao2
    {
        /// <remarks/>
        public string CNPJ { get; set; }

        /// <remarks/>
        public string IE { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TLote_GNRETDadosGNREItensGNRE
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public TLote_GNRETDadosGNREItensGNREItem[] item { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TLote_GNRETDadosGNREItensGNREItem
    {
        /// <remarks/>
        public string receita { get; set; }

        /// <remarks/>
        public string detalhamentoReceita { get; set; }

        /// <remarks/>
        public TLote_GNRETDadosGNREItensGNREItemDocumentoOrigem documentoOrigem { get; set; }

        /// <remarks/>
        public string produto { get; set; }

        /// <remarks/>
        public TLote_GNRETDadosGNREItensGNREItemReferencia referencia { get; set; }

        /// <remarks/>
        public string dataVencimento { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("valor")]
        public TLote_GNRETDadosGNREItensGNREItemValor[] valor { get; set; }

        /// <remarks/>
        public TLote_GNRETDadosGNREItensGNREItemContribuinteDestinatario contribuinteDestinatario { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("campoExtra", IsNullable=false)]
        public TLote_GNRETDadosGNREItensGNREItemCampoExtra[] camposExtras { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TLote_GNRETDadosGNREItensGNREItemDocumentoOrigem
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tipo { get; set; }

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
    public partial class TLote_GNRETDadosGNREItensGNREItemReferencia
    {
        /// <remarks/>
        public TLote_GNRETDadosGNREItensGNREItemReferenciaPeriodo periodo { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodoSpecified { get; set; }

        /// <remarks/>
        public TMes mes { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mesSpecified { get; set; }

        /// <remarks/>
        public string ano { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TLote_GNRETDadosGNREItensGNREItemValor
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TLote_GNRETDadosGNREItensGNREItemValorTipo tipo { get; set; }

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
    public partial class TLote_GNRETDadosGNREItensGNREItemContribuinteDestinatario
    {
        /// <remarks/>
        public TIdentificacao2 identificacao { get; set; }

        /// <remarks/>
        public string razaoSocial { get; set; }

        /// <remarks/>
        public string municipio { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TLote_GNRETDadosGNREItensGNREItemCampoExtra
    {
        /// <remarks/>
        public int codigo { get; set; }

        /// <remarks/>
        public string valor { get; set; }
    }

    /// <summary>The layout version of a guide; its XML value ("1.00", "2.00") also heads the query of the state's configuration.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public enum TLote_GNRETDadosGNREVersao
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1.00")]
        Item100,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2.00")]
        Item200,
    }

    /// <summary>The kind of guide; 0 a simple guide.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public enum TLote_GNRETDadosGNRETipoGnre
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
    }

    /// <summary>The kind of reference period; 0 is the month.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public enum TLote_GNRETDadosGNREItensGNREItemReferenciaPeriodo
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
    }

    /// <summary>The kind of a value: 11 the principal ICMS, 21 the ICMS updated.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public enum TLote_GNRETDadosGNREItensGNREItemValorTipo
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Item21,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gnre.pe.gov.br", IncludeInSchema=false)]
    public enum ItemsChoiceType
    {
        /// <remarks/>
        ufFavorecida,

        /// <remarks/>
        tipoGnre,

        /// <remarks/>
        contribuinteEmitente,

        /// <remarks/>
        itensGNRE,

        /// <remarks/>
        valorGNRE,

        /// <remarks/>
        dataPagamento,
    }

    /// <summary>The states of the GNRE schemas (type TUf), by their abbreviation.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gnre.pe.gov.br")]
    public enum TUf
    {
        /// <remarks/>
        AC,

        /// <remarks/>
        AL,

        /// <remarks/>
        AM,

        /// <remarks/>
        AP,

        /// <remarks/>
        BA,

        /// <remarks/>
        CE,

        /// <remarks/>
        DF,

        /// <remarks/>
        ES,

        /// <remarks/>
        GO,

        /// <remarks/>
        MA,

        /// <remarks/>
        MG,

        /// <remarks/>
        MS,

        /// <remarks/>
        MT,

        /// <remarks/>
        PA,

        /// <remarks/>
        PB,

        /// <remarks/>
        PE,

        /// <remarks/>
        PI,

        /// <remarks/>
        PR,

        /// <remarks/>
        RJ,

        /// <remarks/>
        RN,

        /// <remarks/>
        RO,

        /// <remarks/>
        RR,

        /// <remarks/>
        RS,

        /// <remarks/>
        SC,

        /// <remarks/>
        SE,

        /// <remarks/>
        SP,

        /// <remarks/>
        TO,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gnre.pe.gov.br")]
    public enum TMes
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        Item09,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
    }
}
