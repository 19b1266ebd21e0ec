using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;

namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2
{
    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public class VeiculoType
    {
        private VeiculoTypeTipoTransporteVeiculo tipoTransporteVeiculoField;

        private string rNTRCField;

        private string cNPJCPFField;

        private int tipoVeiculoField;

        private string qtdeEixosField;

        private TipoRodagemType tipoRodagemField;

        private string placaVeiculoField;

        private Nullable<Estado> ufPlacaVeiculoField;

        private string numeroFrotaVeiculoField;

        private TipoCombustivelTypeTipoCombustivelVeiculo tipoCombustivelVeiculoField;

        private decimal capacidadeTanqueVeiculoField;

        private bool capacidadeTanqueVeiculoFieldSpecified;

        private decimal mediaConsumoVeiculoField;

        private bool mediaConsumoVeiculoFieldSpecified;

        private string renavamField;

        private CorType corField;

        private bool corFieldSpecified;

        private int categoriaCRLVField;

        private bool categoriaCRLVFieldSpecified;

        private string codigoFIPEField;

        private int codigoMarcaVeiculoField;

        private bool codigoMarcaVeiculoFieldSpecified;

        private long codigoModeloVeiculoField;

        private bool codigoModeloVeiculoFieldSpecified;

        public VeiculoTypeTipoTransporteVeiculo TipoTransporteVeiculo
        {
            get
            {
                return this.tipoTransporteVeiculoField;
            }
            set
            {
                this.tipoTransporteVeiculoField = value;
            }
        }

        public string RNTRC
        {
            get
            {
                return this.rNTRCField;
            }
            set
            {
                this.rNTRCField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true)]
        public string CNPJCPF
        {
            get
            {
                return this.cNPJCPFField;
            }
            set
            {
                this.cNPJCPFField = value;
            }
        }

        public int TipoVeiculo
        {
            get
            {
                return this.tipoVeiculoField;
            }
            set
            {
                this.tipoVeiculoField = value;
            }
        }

        [XmlElementAttribute(DataType = "integer")]
        public string QtdeEixos
        {
            get
            {
                return this.qtdeEixosField;
            }
            set
            {
                this.qtdeEixosField = value;
            }
        }

        public TipoRodagemType TipoRodagem
        {
            get
            {
                return this.tipoRodagemField;
            }
            set
            {
                this.tipoRodagemField = value;
            }
        }

        public string PlacaVeiculo
        {
            get
            {
                return this.placaVeiculoField;
            }
            set
            {
                this.placaVeiculoField = value;
            }
        }

        [XmlElementAttribute(IsNullable = true)]
        public Nullable<Estado> UfPlacaVeiculo
        {
            get
            {
                return this.ufPlacaVeiculoField;
            }
            set
            {
                this.ufPlacaVeiculoField = value;
            }
        }

        [XmlElementAttribute(DataType = "integer", IsNullable = true)]
        public string NumeroFrotaVeiculo
        {
            get
            {
                return this.numeroFrotaVeiculoField;
            }
            set
            {
                this.numeroFrotaVeiculoField = value;
            }
        }

        public TipoCombustivelTypeTipoCombustivelVeiculo TipoCombustivelVeiculo
        {
            get
            {
                return this.tipoCombustivelVeiculoField;
            }
            set
            {
                this.tipoCombustivelVeiculoField = value;
            }
        }

        public decimal CapacidadeTanqueVeiculo
        {
            get
            {
                return this.capacidadeTanqueVeiculoField;
            }
            set
            {
                this.capacidadeTanqueVeiculoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool CapacidadeTanqueVeiculoSpecified
        {
            get
            {
                return this.capacidadeTanqueVeiculoFieldSpecified;
            }
            set
            {
                this.capacidadeTanqueVeiculoFieldSpecified = value;
            }
        }

        public decimal MediaConsumoVeiculo
        {
            get
            {
                return this.mediaConsumoVeiculoField;
            }
            set
            {
                this.mediaConsumoVeiculoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool MediaConsumoVeiculoSpecified
        {
            get
            {
                return this.mediaConsumoVeiculoFieldSpecified;
            }
            set
            {
                this.mediaConsumoVeiculoFieldSpecified = value;
            }
        }

        public string Renavam
        {
            get
            {
                return this.renavamField;
            }
            set
            {
                this.renavamField = value;
            }
        }

        public CorType Cor
        {
            get
            {
                return this.corField;
            }
            set
            {
                this.corField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool CorSpecified
        {
            get
            {
                return this.corFieldSpecified;
            }
            set
            {
                this.corFieldSpecified = value;
            }
        }

        public int CategoriaCRLV
        {
            get
            {
                return this.categoriaCRLVField;
            }
            set
            {
                this.categoriaCRLVField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool CategoriaCRLVSpecified
        {
            get
            {
                return this.categoriaCRLVFieldSpecified;
            }
            set
            {
                this.categoriaCRLVFieldSpecified = value;
            }
        }

        public string CodigoFIPE
        {
            get
            {
                return this.codigoFIPEField;
            }
            set
            {
                this.codigoFIPEField = value;
            }
        }

        public int CodigoMarcaVeiculo
        {
            get
            {
                return this.codigoMarcaVeiculoField;
            }
            set
            {
                this.codigoMarcaVeiculoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool CodigoMarcaVeiculoSpecified
        {
            get
            {
                return this.codigoMarcaVeiculoFieldSpecified;
            }
            set
            {
                this.codigoMarcaVeiculoFieldSpecified = value;
            }
        }

        public long CodigoModeloVeiculo
        {
            get
            {
                return this.codigoModeloVeiculoField;
            }
            set
            {
                this.codigoModeloVeiculoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool CodigoModeloVeiculoSpecified
        {
            get
            {
                return this.codigoModeloVeiculoFieldSpecified;
            }
            set
            {
                this.codigoModeloVeiculoFieldSpecified = value;
            }
        }
    }
}
