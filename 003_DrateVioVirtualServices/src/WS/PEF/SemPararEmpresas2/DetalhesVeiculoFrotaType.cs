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
    public class DetalhesVeiculoFrotaType
    {

        private decimal capacidadeTanqueGNVField;

        private bool capacidadeTanqueGNVFieldSpecified;

        private int odometroField;

        private bool odometroFieldSpecified;

        private int quantidadeDigitosOdometroField;

        private bool quantidadeDigitosOdometroFieldSpecified;

        private string responsavelVeiculoField;

        private string codigoCentroCustoField;

        private EnderecoType enderecoField;

        private string numeroCartaoField;

        private int codigoRegraAutorizacaoField;

        private bool codigoRegraAutorizacaoFieldSpecified;

        private ClassificacaoCombustivelType[] listaClassificacaoCombustivelField;

        private int empresaResponsavelConsumidorField;

        private bool empresaResponsavelConsumidorFieldSpecified;

        public decimal CapacidadeTanqueGNV
        {
            get
            {
                return this.capacidadeTanqueGNVField;
            }
            set
            {
                this.capacidadeTanqueGNVField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool CapacidadeTanqueGNVSpecified
        {
            get
            {
                return this.capacidadeTanqueGNVFieldSpecified;
            }
            set
            {
                this.capacidadeTanqueGNVFieldSpecified = value;
            }
        }

        public int Odometro
        {
            get
            {
                return this.odometroField;
            }
            set
            {
                this.odometroField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool OdometroSpecified
        {
            get
            {
                return this.odometroFieldSpecified;
            }
            set
            {
                this.odometroFieldSpecified = value;
            }
        }

        public int QuantidadeDigitosOdometro
        {
            get
            {
                return this.quantidadeDigitosOdometroField;
            }
            set
            {
                this.quantidadeDigitosOdometroField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool QuantidadeDigitosOdometroSpecified
        {
            get
            {
                return this.quantidadeDigitosOdometroFieldSpecified;
            }
            set
            {
                this.quantidadeDigitosOdometroFieldSpecified = value;
            }
        }

        public string ResponsavelVeiculo
        {
            get
            {
                return this.responsavelVeiculoField;
            }
            set
            {
                this.responsavelVeiculoField = value;
            }
        }

        public string CodigoCentroCusto
        {
            get
            {
                return this.codigoCentroCustoField;
            }
            set
            {
                this.codigoCentroCustoField = value;
            }
        }

        public EnderecoType Endereco
        {
            get
            {
                return this.enderecoField;
            }
            set
            {
                this.enderecoField = value;
            }
        }

        public string NumeroCartao
        {
            get
            {
                return this.numeroCartaoField;
            }
            set
            {
                this.numeroCartaoField = value;
            }
        }

        public int CodigoRegraAutorizacao
        {
            get
            {
                return this.codigoRegraAutorizacaoField;
            }
            set
            {
                this.codigoRegraAutorizacaoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool CodigoRegraAutorizacaoSpecified
        {
            get
            {
                return this.codigoRegraAutorizacaoFieldSpecified;
            }
            set
            {
                this.codigoRegraAutorizacaoFieldSpecified = value;
            }
        }

        [XmlArrayItemAttribute("ClassificacaoCombustivel", IsNullable = false)]
        public ClassificacaoCombustivelType[] ListaClassificacaoCombustivel
        {
            get
            {
                return this.listaClassificacaoCombustivelField;
            }
            set
            {
                this.listaClassificacaoCombustivelField = value;
            }
        }

        public int EmpresaResponsavelConsumidor
        {
            get
            {
                return this.empresaResponsavelConsumidorField;
            }
            set
            {
                this.empresaResponsavelConsumidorField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool EmpresaResponsavelConsumidorSpecified
        {
            get
            {
                return this.empresaResponsavelConsumidorFieldSpecified;
            }
            set
            {
                this.empresaResponsavelConsumidorFieldSpecified = value;
            }
        }
    }
}
