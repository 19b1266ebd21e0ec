namespace DrateVio.Virtual.Services.WS.valecard
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://adcservices.valecard.com.br/clientservices")]
    public class relatorioTransacaoFrota {
        
        private string cnpjPostoField;
        
        private long codigoProdutoField;
        
        private bool codigoProdutoFieldSpecified;
        
        private System.DateTime dataAbastecimentoField;
        
        private bool dataAbastecimentoFieldSpecified;
        
        private string descricaoProdutoField;
        
        private decimal hodometroField;
        
        private bool hodometroFieldSpecified;
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private long nsuField;
        
        private bool nsuFieldSpecified;
        
        private string patrimonioField;
        
        private decimal quantidadeField;
        
        private bool quantidadeFieldSpecified;
        
        private string razaoSocialPostoField;
        
        private string rgCondutorField;
        
        private decimal valorTotalTransacaoField;
        
        private bool valorTotalTransacaoFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cnpjPosto {
            get {
                return this.cnpjPostoField;
            }
            set {
                this.cnpjPostoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoProduto {
            get {
                return this.codigoProdutoField;
            }
            set {
                this.codigoProdutoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoProdutoSpecified {
            get {
                return this.codigoProdutoFieldSpecified;
            }
            set {
                this.codigoProdutoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataAbastecimento {
            get {
                return this.dataAbastecimentoField;
            }
            set {
                this.dataAbastecimentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataAbastecimentoSpecified {
            get {
                return this.dataAbastecimentoFieldSpecified;
            }
            set {
                this.dataAbastecimentoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descricaoProduto {
            get {
                return this.descricaoProdutoField;
            }
            set {
                this.descricaoProdutoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hodometro {
            get {
                return this.hodometroField;
            }
            set {
                this.hodometroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hodometroSpecified {
            get {
                return this.hodometroFieldSpecified;
            }
            set {
                this.hodometroFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long nsu {
            get {
                return this.nsuField;
            }
            set {
                this.nsuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nsuSpecified {
            get {
                return this.nsuFieldSpecified;
            }
            set {
                this.nsuFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string patrimonio {
            get {
                return this.patrimonioField;
            }
            set {
                this.patrimonioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal quantidade {
            get {
                return this.quantidadeField;
            }
            set {
                this.quantidadeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantidadeSpecified {
            get {
                return this.quantidadeFieldSpecified;
            }
            set {
                this.quantidadeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string razaoSocialPosto {
            get {
                return this.razaoSocialPostoField;
            }
            set {
                this.razaoSocialPostoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rgCondutor {
            get {
                return this.rgCondutorField;
            }
            set {
                this.rgCondutorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorTotalTransacao {
            get {
                return this.valorTotalTransacaoField;
            }
            set {
                this.valorTotalTransacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorTotalTransacaoSpecified {
            get {
                return this.valorTotalTransacaoFieldSpecified;
            }
            set {
                this.valorTotalTransacaoFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://adcservices.valecard.com.br/clientservices")]
    public class relatorioTransacaoFrotaComgas {
        
        private string cnpjPostoField;
        
        private long codigoProdutoField;
        
        private bool codigoProdutoFieldSpecified;
        
        private System.DateTime dataAbastecimentoField;
        
        private bool dataAbastecimentoFieldSpecified;
        
        private string descricaoProdutoField;
        
        private decimal hodometroField;
        
        private bool hodometroFieldSpecified;
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private long nsuField;
        
        private bool nsuFieldSpecified;
        
        private string patrimonioField;
        
        private string placaField;
        
        private decimal quantidadeField;
        
        private bool quantidadeFieldSpecified;
        
        private string razaoSocialPostoField;
        
        private string rgCondutorField;
        
        private decimal valorTotalTransacaoField;
        
        private bool valorTotalTransacaoFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cnpjPosto {
            get {
                return this.cnpjPostoField;
            }
            set {
                this.cnpjPostoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoProduto {
            get {
                return this.codigoProdutoField;
            }
            set {
                this.codigoProdutoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoProdutoSpecified {
            get {
                return this.codigoProdutoFieldSpecified;
            }
            set {
                this.codigoProdutoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataAbastecimento {
            get {
                return this.dataAbastecimentoField;
            }
            set {
                this.dataAbastecimentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataAbastecimentoSpecified {
            get {
                return this.dataAbastecimentoFieldSpecified;
            }
            set {
                this.dataAbastecimentoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descricaoProduto {
            get {
                return this.descricaoProdutoField;
            }
            set {
                this.descricaoProdutoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hodometro {
            get {
                return this.hodometroField;
            }
            set {
                this.hodometroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hodometroSpecified {
            get {
                return this.hodometroFieldSpecified;
            }
            set {
                this.hodometroFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long nsu {
            get {
                return this.nsuField;
            }
            set {
                this.nsuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nsuSpecified {
            get {
                return this.nsuFieldSpecified;
            }
            set {
                this.nsuFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string patrimonio {
            get {
                return this.patrimonioField;
            }
            set {
                this.patrimonioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string placa {
            get {
                return this.placaField;
            }
            set {
                this.placaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal quantidade {
            get {
                return this.quantidadeField;
            }
            set {
                this.quantidadeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantidadeSpecified {
            get {
                return this.quantidadeFieldSpecified;
            }
            set {
                this.quantidadeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string razaoSocialPosto {
            get {
                return this.razaoSocialPostoField;
            }
            set {
                this.razaoSocialPostoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rgCondutor {
            get {
                return this.rgCondutorField;
            }
            set {
                this.rgCondutorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorTotalTransacao {
            get {
                return this.valorTotalTransacaoField;
            }
            set {
                this.valorTotalTransacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorTotalTransacaoSpecified {
            get {
                return this.valorTotalTransacaoFieldSpecified;
            }
            set {
                this.valorTotalTransacaoFieldSpecified = value;
            }
        }
    }
}
