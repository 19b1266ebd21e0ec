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
    public class TransportadorPJType
    {

        private string inscricaoMunicipalField;

        private string inscricaoEstadualField;

        private string nomeReduzidoField;

        private string tipoAtividadeField;

        private int formaConstituicaoField;

        private bool formaConstituicaoFieldSpecified;

        private System.DateTime dataConstituicaoField;

        private bool dataConstituicaoFieldSpecified;

        public string InscricaoMunicipal
        {
            get
            {
                return this.inscricaoMunicipalField;
            }
            set
            {
                this.inscricaoMunicipalField = value;
            }
        }

        public string InscricaoEstadual
        {
            get
            {
                return this.inscricaoEstadualField;
            }
            set
            {
                this.inscricaoEstadualField = value;
            }
        }

        public string NomeReduzido
        {
            get
            {
                return this.nomeReduzidoField;
            }
            set
            {
                this.nomeReduzidoField = value;
            }
        }

        public string TipoAtividade
        {
            get
            {
                return this.tipoAtividadeField;
            }
            set
            {
                this.tipoAtividadeField = value;
            }
        }

        public int FormaConstituicao
        {
            get
            {
                return this.formaConstituicaoField;
            }
            set
            {
                this.formaConstituicaoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool FormaConstituicaoSpecified
        {
            get
            {
                return this.formaConstituicaoFieldSpecified;
            }
            set
            {
                this.formaConstituicaoFieldSpecified = value;
            }
        }

        public System.DateTime DataConstituicao
        {
            get
            {
                return this.dataConstituicaoField;
            }
            set
            {
                this.dataConstituicaoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool DataConstituicaoSpecified
        {
            get
            {
                return this.dataConstituicaoFieldSpecified;
            }
            set
            {
                this.dataConstituicaoFieldSpecified = value;
            }
        }
    }
}
