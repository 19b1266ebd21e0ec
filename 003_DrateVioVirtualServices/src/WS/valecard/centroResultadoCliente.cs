namespace DrateVio.Virtual.Services.WS.valecard
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://adcservices.valecard.com.br/clientservices")]
    public class centroResultadoCliente
    {

        private string bairroField;

        private string cartoesBaseField;

        private string centroResultadoField;

        private string cepField;

        private string classificacaoContabilField;

        private long clienteIdField;

        private bool clienteIdFieldSpecified;

        private string cnpjField;

        private int codigoField;

        private bool codigoFieldSpecified;

        private long codigoBairroField;

        private bool codigoBairroFieldSpecified;

        private long codigoLocalidadeField;

        private bool codigoLocalidadeFieldSpecified;

        private long codigoLogradouroField;

        private bool codigoLogradouroFieldSpecified;

        private long codigoResponsavelField;

        private bool codigoResponsavelFieldSpecified;

        private string complementoField;

        private string controleSiagField;

        private System.DateTime dataDesativacaoField;

        private bool dataDesativacaoFieldSpecified;

        private string descricaoField;

        private string estadoEctField;

        private int filialField;

        private bool filialFieldSpecified;

        private long filialFrotaField;

        private bool filialFrotaFieldSpecified;

        private long formaLiberacaoLimiteField;

        private bool formaLiberacaoLimiteFieldSpecified;

        private long idField;

        private bool idFieldSpecified;

        private decimal limiteCreditoField;

        private bool limiteCreditoFieldSpecified;

        private decimal limiteCreditoManField;

        private bool limiteCreditoManFieldSpecified;

        private string localidadeField;

        private string logradouroField;

        private decimal novoSaldoDisponivelField;

        private bool novoSaldoDisponivelFieldSpecified;

        private decimal novoSaldoDisponivelManField;

        private bool novoSaldoDisponivelManFieldSpecified;

        private string numeroField;

        private decimal percentualCreditoField;

        private bool percentualCreditoFieldSpecified;

        private decimal percentualReservaField;

        private bool percentualReservaFieldSpecified;

        private string razaoSocialField;

        private string recebeNotaFiscalField;

        private long responsavelIdField;

        private bool responsavelIdFieldSpecified;

        private decimal saldoDisponivelField;

        private bool saldoDisponivelFieldSpecified;

        private decimal saldoDisponivelManField;

        private bool saldoDisponivelManFieldSpecified;

        private status statusField;

        private bool statusFieldSpecified;

        private string tipoLogradouroField;

        private string utilizaHierarquiaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bairro
        {
            get
            {
                return this.bairroField;
            }
            set
            {
                this.bairroField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cartoesBase
        {
            get
            {
                return this.cartoesBaseField;
            }
            set
            {
                this.cartoesBaseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string centroResultado
        {
            get
            {
                return this.centroResultadoField;
            }
            set
            {
                this.centroResultadoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cep
        {
            get
            {
                return this.cepField;
            }
            set
            {
                this.cepField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string classificacaoContabil
        {
            get
            {
                return this.classificacaoContabilField;
            }
            set
            {
                this.classificacaoContabilField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long clienteId
        {
            get
            {
                return this.clienteIdField;
            }
            set
            {
                this.clienteIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clienteIdSpecified
        {
            get
            {
                return this.clienteIdFieldSpecified;
            }
            set
            {
                this.clienteIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cnpj
        {
            get
            {
                return this.cnpjField;
            }
            set
            {
                this.cnpjField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int codigo
        {
            get
            {
                return this.codigoField;
            }
            set
            {
                this.codigoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoSpecified
        {
            get
            {
                return this.codigoFieldSpecified;
            }
            set
            {
                this.codigoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoBairro
        {
            get
            {
                return this.codigoBairroField;
            }
            set
            {
                this.codigoBairroField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoBairroSpecified
        {
            get
            {
                return this.codigoBairroFieldSpecified;
            }
            set
            {
                this.codigoBairroFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoLocalidade
        {
            get
            {
                return this.codigoLocalidadeField;
            }
            set
            {
                this.codigoLocalidadeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoLocalidadeSpecified
        {
            get
            {
                return this.codigoLocalidadeFieldSpecified;
            }
            set
            {
                this.codigoLocalidadeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoLogradouro
        {
            get
            {
                return this.codigoLogradouroField;
            }
            set
            {
                this.codigoLogradouroField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoLogradouroSpecified
        {
            get
            {
                return this.codigoLogradouroFieldSpecified;
            }
            set
            {
                this.codigoLogradouroFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoResponsavel
        {
            get
            {
                return this.codigoResponsavelField;
            }
            set
            {
                this.codigoResponsavelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoResponsavelSpecified
        {
            get
            {
                return this.codigoResponsavelFieldSpecified;
            }
            set
            {
                this.codigoResponsavelFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string complemento
        {
            get
            {
                return this.complementoField;
            }
            set
            {
                this.complementoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string controleSiag
        {
            get
            {
                return this.controleSiagField;
            }
            set
            {
                this.controleSiagField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataDesativacao
        {
            get
            {
                return this.dataDesativacaoField;
            }
            set
            {
                this.dataDesativacaoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataDesativacaoSpecified
        {
            get
            {
                return this.dataDesativacaoFieldSpecified;
            }
            set
            {
                this.dataDesativacaoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descricao
        {
            get
            {
                return this.descricaoField;
            }
            set
            {
                this.descricaoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string estadoEct
        {
            get
            {
                return this.estadoEctField;
            }
            set
            {
                this.estadoEctField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int filial
        {
            get
            {
                return this.filialField;
            }
            set
            {
                this.filialField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filialSpecified
        {
            get
            {
                return this.filialFieldSpecified;
            }
            set
            {
                this.filialFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long filialFrota
        {
            get
            {
                return this.filialFrotaField;
            }
            set
            {
                this.filialFrotaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filialFrotaSpecified
        {
            get
            {
                return this.filialFrotaFieldSpecified;
            }
            set
            {
                this.filialFrotaFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long formaLiberacaoLimite
        {
            get
            {
                return this.formaLiberacaoLimiteField;
            }
            set
            {
                this.formaLiberacaoLimiteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool formaLiberacaoLimiteSpecified
        {
            get
            {
                return this.formaLiberacaoLimiteFieldSpecified;
            }
            set
            {
                this.formaLiberacaoLimiteFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified
        {
            get
            {
                return this.idFieldSpecified;
            }
            set
            {
                this.idFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal limiteCredito
        {
            get
            {
                return this.limiteCreditoField;
            }
            set
            {
                this.limiteCreditoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limiteCreditoSpecified
        {
            get
            {
                return this.limiteCreditoFieldSpecified;
            }
            set
            {
                this.limiteCreditoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal limiteCreditoMan
        {
            get
            {
                return this.limiteCreditoManField;
            }
            set
            {
                this.limiteCreditoManField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limiteCreditoManSpecified
        {
            get
            {
                return this.limiteCreditoManFieldSpecified;
            }
            set
            {
                this.limiteCreditoManFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string localidade
        {
            get
            {
                return this.localidadeField;
            }
            set
            {
                this.localidadeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string logradouro
        {
            get
            {
                return this.logradouroField;
            }
            set
            {
                this.logradouroField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal novoSaldoDisponivel
        {
            get
            {
                return this.novoSaldoDisponivelField;
            }
            set
            {
                this.novoSaldoDisponivelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool novoSaldoDisponivelSpecified
        {
            get
            {
                return this.novoSaldoDisponivelFieldSpecified;
            }
            set
            {
                this.novoSaldoDisponivelFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal novoSaldoDisponivelMan
        {
            get
            {
                return this.novoSaldoDisponivelManField;
            }
            set
            {
                this.novoSaldoDisponivelManField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool novoSaldoDisponivelManSpecified
        {
            get
            {
                return this.novoSaldoDisponivelManFieldSpecified;
            }
            set
            {
                this.novoSaldoDisponivelManFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numero
        {
            get
            {
                return this.numeroField;
            }
            set
            {
                this.numeroField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal percentualCredito
        {
            get
            {
                return this.percentualCreditoField;
            }
            set
            {
                this.percentualCreditoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percentualCreditoSpecified
        {
            get
            {
                return this.percentualCreditoFieldSpecified;
            }
            set
            {
                this.percentualCreditoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal percentualReserva
        {
            get
            {
                return this.percentualReservaField;
            }
            set
            {
                this.percentualReservaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percentualReservaSpecified
        {
            get
            {
                return this.percentualReservaFieldSpecified;
            }
            set
            {
                this.percentualReservaFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string razaoSocial
        {
            get
            {
                return this.razaoSocialField;
            }
            set
            {
                this.razaoSocialField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recebeNotaFiscal
        {
            get
            {
                return this.recebeNotaFiscalField;
            }
            set
            {
                this.recebeNotaFiscalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long responsavelId
        {
            get
            {
                return this.responsavelIdField;
            }
            set
            {
                this.responsavelIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool responsavelIdSpecified
        {
            get
            {
                return this.responsavelIdFieldSpecified;
            }
            set
            {
                this.responsavelIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal saldoDisponivel
        {
            get
            {
                return this.saldoDisponivelField;
            }
            set
            {
                this.saldoDisponivelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saldoDisponivelSpecified
        {
            get
            {
                return this.saldoDisponivelFieldSpecified;
            }
            set
            {
                this.saldoDisponivelFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal saldoDisponivelMan
        {
            get
            {
                return this.saldoDisponivelManField;
            }
            set
            {
                this.saldoDisponivelManField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saldoDisponivelManSpecified
        {
            get
            {
                return this.saldoDisponivelManFieldSpecified;
            }
            set
            {
                this.saldoDisponivelManFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public status status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified
        {
            get
            {
                return this.statusFieldSpecified;
            }
            set
            {
                this.statusFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoLogradouro
        {
            get
            {
                return this.tipoLogradouroField;
            }
            set
            {
                this.tipoLogradouroField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string utilizaHierarquia
        {
            get
            {
                return this.utilizaHierarquiaField;
            }
            set
            {
                this.utilizaHierarquiaField = value;
            }
        }
    }
}
