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
    public class DadosTransportadorType
    {

        private DadosTransportadorTypeTransportador transportadorField;

        private TipoTransportadorType tipoTransportadorField;

        private ContatoType contatoField;

        private EnderecoType enderecoField;

        private VeiculoType[] veiculoField;

        private MotoristaType[] motoristaField;

        private string numeroCartaoField;

        private TransportadorPFType transportadorPFField;

        private TransportadorPJType transportadorPJField;

        public DadosTransportadorTypeTransportador Transportador
        {
            get
            {
                return this.transportadorField;
            }
            set
            {
                this.transportadorField = value;
            }
        }

        public TipoTransportadorType TipoTransportador
        {
            get
            {
                return this.tipoTransportadorField;
            }
            set
            {
                this.tipoTransportadorField = value;
            }
        }

        public ContatoType Contato
        {
            get
            {
                return this.contatoField;
            }
            set
            {
                this.contatoField = value;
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

        [XmlElementAttribute("Veiculo")]
        public VeiculoType[] Veiculo
        {
            get
            {
                return this.veiculoField;
            }
            set
            {
                this.veiculoField = value;
            }
        }

        [XmlElementAttribute("Motorista")]
        public MotoristaType[] Motorista
        {
            get
            {
                return this.motoristaField;
            }
            set
            {
                this.motoristaField = value;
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

        public TransportadorPFType TransportadorPF
        {
            get
            {
                return this.transportadorPFField;
            }
            set
            {
                this.transportadorPFField = value;
            }
        }
        
        public TransportadorPJType TransportadorPJ
        {
            get
            {
                return this.transportadorPJField;
            }
            set
            {
                this.transportadorPJField = value;
            }
        }
    }
}
