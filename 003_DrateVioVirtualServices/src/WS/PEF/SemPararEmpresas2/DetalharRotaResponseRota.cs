#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class DetalharRotaResponseRota {
        
        private int codigoRotaField;
        
        private string nomeRotaField;
        
        private string descricaoRotaField;
        
        private DetalharRotaResponseRotaOrigemRota origemRotaField;
        
        private DetalharRotaResponseRotaDestinoRota destinoRotaField;
        
        private decimal distanciaTotalField;
        
        private bool distanciaTotalFieldSpecified;
        
        private decimal tempoTotalField;
        
        private bool tempoTotalFieldSpecified;
        
        private ArrayOfDetalharRotaResponseRotaPontoPassagemPontoPassagem[] listaPontoPassagemField;
        
        private ArrayOfEstabelecimentoEstabelecimento[] listaEstabelecimentosRotaField;
        
        private PracaType[] listaPracasRotaField;
        
        public int CodigoRota {
            get {
                return this.codigoRotaField;
            }
            set {
                this.codigoRotaField = value;
            }
        }
        
        public string NomeRota {
            get {
                return this.nomeRotaField;
            }
            set {
                this.nomeRotaField = value;
            }
        }
        
        public string DescricaoRota {
            get {
                return this.descricaoRotaField;
            }
            set {
                this.descricaoRotaField = value;
            }
        }
        
        public DetalharRotaResponseRotaOrigemRota OrigemRota {
            get {
                return this.origemRotaField;
            }
            set {
                this.origemRotaField = value;
            }
        }
        
        public DetalharRotaResponseRotaDestinoRota DestinoRota {
            get {
                return this.destinoRotaField;
            }
            set {
                this.destinoRotaField = value;
            }
        }
        
        public decimal DistanciaTotal {
            get {
                return this.distanciaTotalField;
            }
            set {
                this.distanciaTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistanciaTotalSpecified {
            get {
                return this.distanciaTotalFieldSpecified;
            }
            set {
                this.distanciaTotalFieldSpecified = value;
            }
        }
        
        public decimal TempoTotal {
            get {
                return this.tempoTotalField;
            }
            set {
                this.tempoTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TempoTotalSpecified {
            get {
                return this.tempoTotalFieldSpecified;
            }
            set {
                this.tempoTotalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PontoPassagem", IsNullable=false)]
        public ArrayOfDetalharRotaResponseRotaPontoPassagemPontoPassagem[] ListaPontoPassagem {
            get {
                return this.listaPontoPassagemField;
            }
            set {
                this.listaPontoPassagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Estabelecimento", IsNullable=false)]
        public ArrayOfEstabelecimentoEstabelecimento[] ListaEstabelecimentosRota {
            get {
                return this.listaEstabelecimentosRotaField;
            }
            set {
                this.listaEstabelecimentosRotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Praca", IsNullable=false)]
        public PracaType[] ListaPracasRota {
            get {
                return this.listaPracasRotaField;
            }
            set {
                this.listaPracasRotaField = value;
            }
        }
    }
}

#pragma warning restore 1591
