namespace DrateVio.Virtual.Services.WS.INFISC.DMSTE
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public partial class prestador
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nome")]
        public string nome { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpfCnpj")]
        public string cpfCnpj { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("codigoMunicipio")]
        public string codigoMunicipio { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nomeMunicipio")]
        public string nomeMunicipio { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("uf")]
        public TUf uf { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ufSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pais")]
        public string pais { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inscricaoEstadual")]
        public string inscricaoEstadual { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inscricaoMunicipal")]
        public string inscricaoMunicipal { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("logradouro")]
        public string logradouro { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("numeroLogradouro")]
        public string numeroLogradouro { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("complementoLogradouro")]
        public string complementoLogradouro { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bairro")]
        public string bairro { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cep")]
        public string cep { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ddd")]
        public string ddd { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fone")]
        public string fone { get; set; }
    }
}
