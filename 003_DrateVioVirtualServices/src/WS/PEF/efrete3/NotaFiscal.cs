namespace DrateVio.Virtual.Services.WS.PEF.efrete3 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class NotaFiscal {
        
        private string numeroField;
        
        private string serieField;
        
        private System.Nullable<System.DateTime> dataField;
        
        private decimal valorTotalField;
        
        private System.Nullable<decimal> valorDaMercadoriaPorUnidadeField;
        
        private int codigoNCMNaturezaCargaField;
        
        private string descricaoDaMercadoriaField;
        
        private UnidadeDeMedidaDaMercadoria unidadeDeMedidaDaMercadoriaField;
        
        private ViagemTipoDeCalculo tipoDeCalculoField;
        
        private System.Nullable<decimal> valorDoFretePorUnidadeDeMercadoriaField;
        
        private decimal quantidadeDaMercadoriaNoEmbarqueField;
        
        private ToleranciaDePerdaDeMercadoria toleranciaDePerdaDeMercadoriaField;
        
        private DiferencaDeFrete diferencaDeFreteField;
        
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        public string Serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        public decimal ValorTotal {
            get {
                return this.valorTotalField;
            }
            set {
                this.valorTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorDaMercadoriaPorUnidade {
            get {
                return this.valorDaMercadoriaPorUnidadeField;
            }
            set {
                this.valorDaMercadoriaPorUnidadeField = value;
            }
        }
        
        public int CodigoNCMNaturezaCarga {
            get {
                return this.codigoNCMNaturezaCargaField;
            }
            set {
                this.codigoNCMNaturezaCargaField = value;
            }
        }
        
        public string DescricaoDaMercadoria {
            get {
                return this.descricaoDaMercadoriaField;
            }
            set {
                this.descricaoDaMercadoriaField = value;
            }
        }
        
        public UnidadeDeMedidaDaMercadoria UnidadeDeMedidaDaMercadoria {
            get {
                return this.unidadeDeMedidaDaMercadoriaField;
            }
            set {
                this.unidadeDeMedidaDaMercadoriaField = value;
            }
        }
        
        public ViagemTipoDeCalculo TipoDeCalculo {
            get {
                return this.tipoDeCalculoField;
            }
            set {
                this.tipoDeCalculoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ValorDoFretePorUnidadeDeMercadoria {
            get {
                return this.valorDoFretePorUnidadeDeMercadoriaField;
            }
            set {
                this.valorDoFretePorUnidadeDeMercadoriaField = value;
            }
        }
        
        public decimal QuantidadeDaMercadoriaNoEmbarque {
            get {
                return this.quantidadeDaMercadoriaNoEmbarqueField;
            }
            set {
                this.quantidadeDaMercadoriaNoEmbarqueField = value;
            }
        }
        
        public ToleranciaDePerdaDeMercadoria ToleranciaDePerdaDeMercadoria {
            get {
                return this.toleranciaDePerdaDeMercadoriaField;
            }
            set {
                this.toleranciaDePerdaDeMercadoriaField = value;
            }
        }
        
        public DiferencaDeFrete DiferencaDeFrete {
            get {
                return this.diferencaDeFreteField;
            }
            set {
                this.diferencaDeFreteField = value;
            }
        }
    }
}
