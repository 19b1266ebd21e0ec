using DrateVio.Virtual.Services.WS.GNRE.PE.CONFIGUF;

namespace DrateVio.Virtual.Services.Gnre.Lote_Gnre
{
    /// <summary>
    /// A GNRE batch in layout 1.00 (schema lote_gnre_v1.00): its guides, each a TDadosGNRE with
    /// the numbered fields c01 to c42 of the layout. Written from the fields GnrePE fills.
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
        public TUf c01_UfFavorecida { get; set; }

        /// <remarks/>
        public string c02_receita { get; set; }

        /// <remarks/>
        public string c25_detalhamentoReceita { get; set; }

        /// <remarks/>
        public string c26_produto { get; set; }

        /// <remarks/>
        public TIdentificacao c27_tipoIdentificacaoEmitente { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool c27_tipoIdentificacaoEmitenteSpecified { get; set; }

        /// <remarks/>
        public TLote_GNRETDadosGNREC03_idContribuinteEmitente c03_idContribuinteEmitente { get; set; }

        /// <remarks/>
        public string c28_tipoDocOrigem { get; set; }

        /// <remarks/>
        public string c04_docOrigem { get; set; }

        /// <remarks/>
        public string c06_valorPrincipal { get; set; }

        /// <remarks/>
        public string c10_valorTotal { get; set; }

        /// <remarks/>
        public string c14_dataVencimento { get; set; }

        /// <remarks/>
        public string c16_razaoSocialEmitente { get; set; }

        /// <remarks/>
        public string c18_enderecoEmitente { get; set; }

        /// <remarks/>
        public string c19_municipioEmitente { get; set; }

        /// <remarks/>
        public TUf c20_ufEnderecoEmitente { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool c20_ufEnderecoEmitenteSpecified { get; set; }

        /// <remarks/>
        public string c21_cepEmitente { get; set; }

        /// <remarks/>
        public TIdentificacao c34_tipoIdentificacaoDestinatario { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool c34_tipoIdentificacaoDestinatarioSpecified { get; set; }

        /// <remarks/>
        public TLote_GNRETDadosGNREC35_idContribuinteDestinatario c35_idContribuinteDestinatario { get; set; }

        /// <remarks/>
        public string c36_inscricaoEstadualDestinatario { get; set; }

        /// <remarks/>
        public string c37_razaoSocialDestinatario { get; set; }

        /// <remarks/>
        public string c38_municipioDestinatario { get; set; }

        /// <remarks/>
        public string c33_dataPagamento { get; set; }

        /// <remarks/>
        public TLote_GNRETDadosGNREC05_referencia c05_referencia { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("campoExtra", IsNullable=false)]
        public TLote_GNRETDadosGNRECampoExtra[] c39_camposExtras { get; set; }

        /// <remarks/>
        public string c42_identificadorGuia { get; set; }
    }

    /// <summary>The issuer's document, under the element its ItemElementName names.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TLote_GNRETDadosGNREC03_idContribuinteEmitente
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName { get; set; }
    }

    /// <summary>The recipient's document, under the element its ItemElementName names (CNPJ unless set).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TLote_GNRETDadosGNREC35_idContribuinteDestinatario
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TLote_GNRETDadosGNREC05_referencia
    {
        /// <remarks/>
        public TLote_GNRETDadosGNREC05_referenciaPeriodo periodo { get; set; }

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
    public partial class TLote_GNRETDadosGNRECampoExtra
    {
        /// <remarks/>
        public int codigo { get; set; }

        /// <remarks/>
        public TConfigUfReceitaCampoAdicionalTipo tipo { get; set; }

        /// <remarks/>
        public string valor { get; set; }
    }

    /// <summary>1 CNPJ, 2 CPF.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gnre.pe.gov.br")]
    public enum TIdentificacao
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gnre.pe.gov.br", IncludeInSchema=false)]
    public enum ItemChoiceType
    {
        /// <remarks/>
        CNPJ,

        /// <remarks/>
        CPF,
    }

    /// <summary>The kind of reference period; 0 is the month.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public enum TLote_GNRETDadosGNREC05_referenciaPeriodo
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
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
