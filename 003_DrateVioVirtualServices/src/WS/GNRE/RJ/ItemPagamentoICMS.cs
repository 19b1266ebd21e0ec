namespace DrateVio.Virtual.Services.WS.GNRE.RJ
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.openuri.org/")]
    public partial class ItemPagamentoICMS
    {

        private System.Nullable<int> anoReferenciaField;

        private string dataVencimentoField;

        private System.Nullable<int> mesReferenciaField;

        private System.Nullable<double> valorFECPField;

        private System.Nullable<double> valorFECPAtualizadoField;

        private System.Nullable<double> valorFECPMoraField;

        private System.Nullable<double> valorFECPMultaMoraField;

        private System.Nullable<double> valorICMSField;

        private System.Nullable<double> valorICMSAtualizadoField;

        private System.Nullable<double> valorICMSMoraField;

        private System.Nullable<double> valorICMSMultaMoraField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AnoReferencia
        {
            get
            {
                return this.anoReferenciaField;
            }
            set
            {
                this.anoReferenciaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DataVencimento
        {
            get
            {
                return this.dataVencimentoField;
            }
            set
            {
                this.dataVencimentoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MesReferencia
        {
            get
            {
                return this.mesReferenciaField;
            }
            set
            {
                this.mesReferenciaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> ValorFECP
        {
            get
            {
                return this.valorFECPField;
            }
            set
            {
                this.valorFECPField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> ValorFECPAtualizado
        {
            get
            {
                return this.valorFECPAtualizadoField;
            }
            set
            {
                this.valorFECPAtualizadoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> ValorFECPMora
        {
            get
            {
                return this.valorFECPMoraField;
            }
            set
            {
                this.valorFECPMoraField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> ValorFECPMultaMora
        {
            get
            {
                return this.valorFECPMultaMoraField;
            }
            set
            {
                this.valorFECPMultaMoraField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> ValorICMS
        {
            get
            {
                return this.valorICMSField;
            }
            set
            {
                this.valorICMSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> ValorICMSAtualizado
        {
            get
            {
                return this.valorICMSAtualizadoField;
            }
            set
            {
                this.valorICMSAtualizadoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> ValorICMSMora
        {
            get
            {
                return this.valorICMSMoraField;
            }
            set
            {
                this.valorICMSMoraField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> ValorICMSMultaMora
        {
            get
            {
                return this.valorICMSMultaMoraField;
            }
            set
            {
                this.valorICMSMultaMoraField = value;
            }
        }
    }
}
