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
    public class TransportadorPFType
    {

        private System.DateTime dataNascimentoField;

        private string identidadeField;

        private string orgaoExpedidorField;

        private string pISPASEPField;

        private TransportadorPFTypeSexo sexoField;

        private bool sexoFieldSpecified;

        private string nomeMaeField;

        [XmlElementAttribute(DataType = "date")]
        public System.DateTime DataNascimento
        {
            get
            {
                return this.dataNascimentoField;
            }
            set
            {
                this.dataNascimentoField = value;
            }
        }

        public string Identidade
        {
            get
            {
                return this.identidadeField;
            }
            set
            {
                this.identidadeField = value;
            }
        }

        public string OrgaoExpedidor
        {
            get
            {
                return this.orgaoExpedidorField;
            }
            set
            {
                this.orgaoExpedidorField = value;
            }
        }

        public string PISPASEP
        {
            get
            {
                return this.pISPASEPField;
            }
            set
            {
                this.pISPASEPField = value;
            }
        }

        public TransportadorPFTypeSexo Sexo
        {
            get
            {
                return this.sexoField;
            }
            set
            {
                this.sexoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool SexoSpecified
        {
            get
            {
                return this.sexoFieldSpecified;
            }
            set
            {
                this.sexoFieldSpecified = value;
            }
        }

        public string NomeMae
        {
            get
            {
                return this.nomeMaeField;
            }
            set
            {
                this.nomeMaeField = value;
            }
        }
    }
}
