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
    public class ContatoType
    {

        private ContatoTypeTipoContato tipoContatoField;

        private string nomeField;

        private string telefoneField;

        private string celularField;

        private string emailField;

        private ContatoTypeMeioComunicacaoPreferido meioComunicacaoPreferidoField;

        private bool meioComunicacaoPreferidoFieldSpecified;

        public ContatoTypeTipoContato TipoContato
        {
            get
            {
                return this.tipoContatoField;
            }
            set
            {
                this.tipoContatoField = value;
            }
        }

        public string Nome
        {
            get
            {
                return this.nomeField;
            }
            set
            {
                this.nomeField = value;
            }
        }

        public string Telefone
        {
            get
            {
                return this.telefoneField;
            }
            set
            {
                this.telefoneField = value;
            }
        }

        public string Celular
        {
            get
            {
                return this.celularField;
            }
            set
            {
                this.celularField = value;
            }
        }

        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }

        public ContatoTypeMeioComunicacaoPreferido MeioComunicacaoPreferido
        {
            get
            {
                return this.meioComunicacaoPreferidoField;
            }
            set
            {
                this.meioComunicacaoPreferidoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool MeioComunicacaoPreferidoSpecified
        {
            get
            {
                return this.meioComunicacaoPreferidoFieldSpecified;
            }
            set
            {
                this.meioComunicacaoPreferidoFieldSpecified = value;
            }
        }
    }
}
