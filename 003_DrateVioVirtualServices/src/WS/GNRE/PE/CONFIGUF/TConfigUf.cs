namespace DrateVio.Virtual.Services.WS.GNRE.PE.CONFIGUF
{
    /// <summary>
    /// A state's configuration (code 450 when found): which data the guide must carry, in
    /// general and for each receita, and the additional fields the state asks for.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gnre.pe.gov.br")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.gnre.pe.gov.br", IsNullable=false)]
    public partial class TConfigUf
    {
        /// <remarks/>
        public TConfigUfSituacaoConsulta situacaoConsulta { get; set; }

        /// <remarks/>
        public TConfigUfExige exigeUfFavorecida { get; set; }

        /// <remarks/>
        public TConfigUfExige exigeReceita { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("receita", IsNullable=false)]
        public TConfigUfReceita[] receitas { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TConfigUfSituacaoConsulta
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
    public partial class TConfigUfReceita
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string codigo { get; set; }

        /// <remarks/>
        public TConfigUfExige exigeContribuinteEmitente { get; set; }

        /// <remarks/>
        public TConfigUfExige exigeDetalhamentoReceita { get; set; }

        /// <remarks/>
        public TConfigUfExige exigeProduto { get; set; }

        /// <remarks/>
        public TConfigUfExige exigeDocumentoOrigem { get; set; }

        /// <remarks/>
        public TConfigUfExige exigeContribuinteDestinatario { get; set; }

        /// <remarks/>
        public TConfigUfExige exigeDataVencimento { get; set; }

        /// <remarks/>
        public TConfigUfExige exigeDataPagamento { get; set; }

        /// <remarks/>
        public TConfigUfExige exigeCamposAdicionais { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("campoAdicional", IsNullable=false)]
        public TConfigUfReceitaCampoAdicional[] camposAdicionais { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public partial class TConfigUfReceitaCampoAdicional
    {
        /// <remarks/>
        public TConfigUfExige obrigatorio { get; set; }

        /// <remarks/>
        public System.Nullable<int> codigo { get; set; }

        /// <remarks/>
        public System.Nullable<TConfigUfReceitaCampoAdicionalTipo> tipo { get; set; }
    }

    /// <summary>S the data is required (the first member, 0), N it is not.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gnre.pe.gov.br")]
    public enum TConfigUfExige
    {
        /// <remarks/>
        S,

        /// <remarks/>
        N,
    }

    /// <summary>The kind of an additional field: T text, N number, D date.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gnre.pe.gov.br")]
    public enum TConfigUfReceitaCampoAdicionalTipo
    {
        /// <remarks/>
        T,

        /// <remarks/>
        N,

        /// <remarks/>
        D,
    }
}
