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
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class ArrayOfPontoPassagemPontoPassagem {
        
        private int idPontoField;
        
        private string sequenciaField;
        
        private string qtdeEixosField;
        
        private decimal pesoCargaField;
        
        private bool pesoCargaFieldSpecified;
        
        private ArrayOfPontoPassagemPontoPassagemUnidadeMedidaPeso unidadeMedidaPesoField;

        private bool unidadeMedidaPesoFieldSpecified;

        public int IdPonto
        {
            get
            {
                return this.idPontoField;
            }
            set
            {
                this.idPontoField = value;
            }
        }

        [XmlElementAttribute(DataType = "integer")]
        public string Sequencia
        {
            get
            {
                return this.sequenciaField;
            }
            set
            {
                this.sequenciaField = value;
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
        
        public decimal PesoCarga
        {
            get
            {
                return this.pesoCargaField;
            }
            set
            {
                this.pesoCargaField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool PesoCargaSpecified
        {
            get
            {
                return this.pesoCargaFieldSpecified;
            }
            set
            {
                this.pesoCargaFieldSpecified = value;
            }
        }
        
        public ArrayOfPontoPassagemPontoPassagemUnidadeMedidaPeso UnidadeMedidaPeso
        {
            get
            {
                return this.unidadeMedidaPesoField;
            }
            set
            {
                this.unidadeMedidaPesoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool UnidadeMedidaPesoSpecified
        {
            get
            {
                return this.unidadeMedidaPesoFieldSpecified;
            }
            set
            {
                this.unidadeMedidaPesoFieldSpecified = value;
            }
        }
    }
}
