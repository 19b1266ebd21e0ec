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
    [XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public class MotoristaType {
        
        private string nomeMotoristaField;
        
        private MotoristaTypeRelacao relacaoField;

        private bool relacaoFieldSpecified;

        private string cPFMotoristaField;

        private CNHType cNHMotoristaField;
        
        private ContatoType contatoField;
        
        private EnderecoType enderecoField;
        
        private System.DateTime dataNascimentoField;

        private bool dataNascimentoFieldSpecified;

        private string identidadeField;

        private string orgaoExpedidorField;

        private MotoristaTypeSexo sexoField;

        private bool sexoFieldSpecified;

        private string numeroCartaoField;

        private TipoCartaoType tipoCartaoField;

        private bool tipoCartaoFieldSpecified;

        private string codigoCentroCustoField;

        private int codigoRegraAutorizacaoField;

        private bool codigoRegraAutorizacaoFieldSpecified;

        private int empresaResponsavelConsumidorField;

        private bool empresaResponsavelConsumidorFieldSpecified;

        private ClassificacaoCombustivelType[] listaClassificacaoCombustivelField;
        
        private string nomeMaeField;
        
        public string NomeMotorista {
            get {
                return this.nomeMotoristaField;
            }
            set {
                this.nomeMotoristaField = value;
            }
        }
        
        public MotoristaTypeRelacao Relacao {
            get {
                return this.relacaoField;
            }
            set {
                this.relacaoField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool RelacaoSpecified {
            get {
                return this.relacaoFieldSpecified;
            }
            set {
                this.relacaoFieldSpecified = value;
            }
        }
        
        public string CPFMotorista {
            get {
                return this.cPFMotoristaField;
            }
            set {
                this.cPFMotoristaField = value;
            }
        }
        
        public CNHType CNHMotorista {
            get {
                return this.cNHMotoristaField;
            }
            set {
                this.cNHMotoristaField = value;
            }
        }
        
        public ContatoType Contato {
            get {
                return this.contatoField;
            }
            set {
                this.contatoField = value;
            }
        }
        
        public EnderecoType Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        
        [XmlElementAttribute(DataType="date")]
        public System.DateTime DataNascimento {
            get {
                return this.dataNascimentoField;
            }
            set {
                this.dataNascimentoField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool DataNascimentoSpecified {
            get {
                return this.dataNascimentoFieldSpecified;
            }
            set {
                this.dataNascimentoFieldSpecified = value;
            }
        }
        
        public string Identidade {
            get {
                return this.identidadeField;
            }
            set {
                this.identidadeField = value;
            }
        }
        
        public string OrgaoExpedidor {
            get {
                return this.orgaoExpedidorField;
            }
            set {
                this.orgaoExpedidorField = value;
            }
        }
        
        public MotoristaTypeSexo Sexo {
            get {
                return this.sexoField;
            }
            set {
                this.sexoField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool SexoSpecified {
            get {
                return this.sexoFieldSpecified;
            }
            set {
                this.sexoFieldSpecified = value;
            }
        }
        
        public string NumeroCartao {
            get {
                return this.numeroCartaoField;
            }
            set {
                this.numeroCartaoField = value;
            }
        }
        
        public TipoCartaoType TipoCartao {
            get {
                return this.tipoCartaoField;
            }
            set {
                this.tipoCartaoField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool TipoCartaoSpecified {
            get {
                return this.tipoCartaoFieldSpecified;
            }
            set {
                this.tipoCartaoFieldSpecified = value;
            }
        }
        
        public string CodigoCentroCusto {
            get {
                return this.codigoCentroCustoField;
            }
            set {
                this.codigoCentroCustoField = value;
            }
        }
        
        public int CodigoRegraAutorizacao {
            get {
                return this.codigoRegraAutorizacaoField;
            }
            set {
                this.codigoRegraAutorizacaoField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool CodigoRegraAutorizacaoSpecified {
            get {
                return this.codigoRegraAutorizacaoFieldSpecified;
            }
            set {
                this.codigoRegraAutorizacaoFieldSpecified = value;
            }
        }
        
        public int EmpresaResponsavelConsumidor {
            get {
                return this.empresaResponsavelConsumidorField;
            }
            set {
                this.empresaResponsavelConsumidorField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool EmpresaResponsavelConsumidorSpecified {
            get {
                return this.empresaResponsavelConsumidorFieldSpecified;
            }
            set {
                this.empresaResponsavelConsumidorFieldSpecified = value;
            }
        }
        
        [XmlArrayItemAttribute("ClassificacaoCombustivel", IsNullable=false)]
        public ClassificacaoCombustivelType[] ListaClassificacaoCombustivel {
            get {
                return this.listaClassificacaoCombustivelField;
            }
            set {
                this.listaClassificacaoCombustivelField = value;
            }
        }
        
        public string NomeMae {
            get {
                return this.nomeMaeField;
            }
            set {
                this.nomeMaeField = value;
            }
        }
    }
}
