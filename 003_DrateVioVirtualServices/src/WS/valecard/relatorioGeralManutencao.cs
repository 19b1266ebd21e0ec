namespace DrateVio.Virtual.Services.WS.valecard {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://adcservices.valecard.com.br/clientservices")]
    public partial class relatorioGeralManutencao {
        
        private string agrupamentoField;
        
        private int anoFabricacaoField;
        
        private bool anoFabricacaoFieldSpecified;
        
        private long anoFinalField;
        
        private bool anoFinalFieldSpecified;
        
        private long anoInicialField;
        
        private bool anoInicialFieldSpecified;
        
        private string aprovadorField;
        
        private string aprovadorPreFaturamentoField;
        
        private string bairroEstField;
        
        private string centroCustoField;
        
        private string centroResultadoField;
        
        private string cidadeField;
        
        private string classeField;
        
        private long clienteIdField;
        
        private bool clienteIdFieldSpecified;
        
        private string cnpjEstField;
        
        private long codigoCentroCustoField;
        
        private bool codigoCentroCustoFieldSpecified;
        
        private long codigoCentroResultadoField;
        
        private bool codigoCentroResultadoFieldSpecified;
        
        private long codigoFabricanteField;
        
        private bool codigoFabricanteFieldSpecified;
        
        private long codigoFilialField;
        
        private bool codigoFilialFieldSpecified;
        
        private long codigoModeloField;
        
        private bool codigoModeloFieldSpecified;
        
        private long codigoMotoristaField;
        
        private bool codigoMotoristaFieldSpecified;
        
        private long codigoResponsavelField;
        
        private bool codigoResponsavelFieldSpecified;
        
        private long codigoTipoFrotaClienteField;
        
        private bool codigoTipoFrotaClienteFieldSpecified;
        
        private long codigoVeiculoField;
        
        private bool codigoVeiculoFieldSpecified;
        
        private string combustivelField;
        
        private System.DateTime dataAprovacaoField;
        
        private bool dataAprovacaoFieldSpecified;
        
        private string dataAprovacaoAsDateField;
        
        private System.DateTime dataAprovacaoPreFaturamentoField;
        
        private bool dataAprovacaoPreFaturamentoFieldSpecified;
        
        private string dataAprovacaoPreFaturamentoAsDateField;
        
        private System.DateTime dataChegadaField;
        
        private bool dataChegadaFieldSpecified;
        
        private string dataChegadaAsDateField;
        
        private System.DateTime dataCriacaoField;
        
        private bool dataCriacaoFieldSpecified;
        
        private string dataCriacaoAsDateField;
        
        private System.DateTime dataFechamentoField;
        
        private bool dataFechamentoFieldSpecified;
        
        private string dataFechamentoAsDateField;
        
        private System.DateTime dataRetiradaField;
        
        private bool dataRetiradaFieldSpecified;
        
        private string dataRetiradaAsDateField;
        
        private string descricaoField;
        
        private string emailEstField;
        
        private string enderecoEstField;
        
        private string entradaMotoristaField;
        
        private string estabelecimentoField;
        
        private long estabelecimentoIdField;
        
        private bool estabelecimentoIdFieldSpecified;
        
        private string estadoField;
        
        private string exigeNumeroNFPecasField;
        
        private string exigeNumeroNFServicosField;
        
        private string fabricanteField;
        
        private string filialFrotaField;
        
        private string filialFrotaRazaoSocialField;
        
        private int garantiaDataField;
        
        private bool garantiaDataFieldSpecified;
        
        private int garantiaKmField;
        
        private bool garantiaKmFieldSpecified;
        
        private int grupoServicoField;
        
        private bool grupoServicoFieldSpecified;
        
        private int grupoServicoIdField;
        
        private bool grupoServicoIdFieldSpecified;
        
        private long hodometroField;
        
        private bool hodometroFieldSpecified;
        
        private string idField;
        
        private string identificacaoManutencaoField;
        
        private string intervaloInutilizacaoVeicField;
        
        private int intervaloInutilizacaoVeicDiasField;
        
        private bool intervaloInutilizacaoVeicDiasFieldSpecified;
        
        private string itemGrupoServicoField;
        
        private long itemIdField;
        
        private bool itemIdFieldSpecified;
        
        private long memberIdField;
        
        private bool memberIdFieldSpecified;
        
        private string modeloVeiculoField;
        
        private string numeroFabricanteField;
        
        private string numeroFrotaField;
        
        private string numeroNFPecasField;
        
        private string numeroNFServicosField;
        
        private string numeroOrcamentoField;
        
        private string optanteSimplesField;
        
        private long ordemServicoIdField;
        
        private bool ordemServicoIdFieldSpecified;
        
        private decimal percCofinsField;
        
        private bool percCofinsFieldSpecified;
        
        private decimal percIcmsField;
        
        private bool percIcmsFieldSpecified;
        
        private decimal percIssField;
        
        private bool percIssFieldSpecified;
        
        private decimal percentualTaxaAdmField;
        
        private bool percentualTaxaAdmFieldSpecified;
        
        private string placaField;
        
        private decimal quantidadeItemField;
        
        private bool quantidadeItemFieldSpecified;
        
        private string responsavelIssField;
        
        private string saidaMotoristaField;
        
        private int servicoIdField;
        
        private bool servicoIdFieldSpecified;
        
        private string telefoneEstField;
        
        private string tipoField;
        
        private string tipoFrotaClienteField;
        
        private string tipoManutencaoField;
        
        private string tiposCombustivelField;
        
        private string ufField;
        
        private decimal valIssField;
        
        private bool valIssFieldSpecified;
        
        private decimal valPisCofinsField;
        
        private bool valPisCofinsFieldSpecified;
        
        private decimal valorIcmsRetidoField;
        
        private bool valorIcmsRetidoFieldSpecified;
        
        private decimal valorTaxaAdmField;
        
        private bool valorTaxaAdmFieldSpecified;
        
        private decimal valorTotalField;
        
        private bool valorTotalFieldSpecified;
        
        private decimal valorTotalLiquidoField;
        
        private bool valorTotalLiquidoFieldSpecified;
        
        private decimal valorUnitarioField;
        
        private bool valorUnitarioFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string agrupamento {
            get {
                return this.agrupamentoField;
            }
            set {
                this.agrupamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int anoFabricacao {
            get {
                return this.anoFabricacaoField;
            }
            set {
                this.anoFabricacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anoFabricacaoSpecified {
            get {
                return this.anoFabricacaoFieldSpecified;
            }
            set {
                this.anoFabricacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long anoFinal {
            get {
                return this.anoFinalField;
            }
            set {
                this.anoFinalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anoFinalSpecified {
            get {
                return this.anoFinalFieldSpecified;
            }
            set {
                this.anoFinalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long anoInicial {
            get {
                return this.anoInicialField;
            }
            set {
                this.anoInicialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anoInicialSpecified {
            get {
                return this.anoInicialFieldSpecified;
            }
            set {
                this.anoInicialFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aprovador {
            get {
                return this.aprovadorField;
            }
            set {
                this.aprovadorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aprovadorPreFaturamento {
            get {
                return this.aprovadorPreFaturamentoField;
            }
            set {
                this.aprovadorPreFaturamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bairroEst {
            get {
                return this.bairroEstField;
            }
            set {
                this.bairroEstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string centroCusto {
            get {
                return this.centroCustoField;
            }
            set {
                this.centroCustoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string centroResultado {
            get {
                return this.centroResultadoField;
            }
            set {
                this.centroResultadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cidade {
            get {
                return this.cidadeField;
            }
            set {
                this.cidadeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string classe {
            get {
                return this.classeField;
            }
            set {
                this.classeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long clienteId {
            get {
                return this.clienteIdField;
            }
            set {
                this.clienteIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clienteIdSpecified {
            get {
                return this.clienteIdFieldSpecified;
            }
            set {
                this.clienteIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cnpjEst {
            get {
                return this.cnpjEstField;
            }
            set {
                this.cnpjEstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoCentroCusto {
            get {
                return this.codigoCentroCustoField;
            }
            set {
                this.codigoCentroCustoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoCentroCustoSpecified {
            get {
                return this.codigoCentroCustoFieldSpecified;
            }
            set {
                this.codigoCentroCustoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoCentroResultado {
            get {
                return this.codigoCentroResultadoField;
            }
            set {
                this.codigoCentroResultadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoCentroResultadoSpecified {
            get {
                return this.codigoCentroResultadoFieldSpecified;
            }
            set {
                this.codigoCentroResultadoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoFabricante {
            get {
                return this.codigoFabricanteField;
            }
            set {
                this.codigoFabricanteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoFabricanteSpecified {
            get {
                return this.codigoFabricanteFieldSpecified;
            }
            set {
                this.codigoFabricanteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoFilial {
            get {
                return this.codigoFilialField;
            }
            set {
                this.codigoFilialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoFilialSpecified {
            get {
                return this.codigoFilialFieldSpecified;
            }
            set {
                this.codigoFilialFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoModelo {
            get {
                return this.codigoModeloField;
            }
            set {
                this.codigoModeloField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoModeloSpecified {
            get {
                return this.codigoModeloFieldSpecified;
            }
            set {
                this.codigoModeloFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoMotorista {
            get {
                return this.codigoMotoristaField;
            }
            set {
                this.codigoMotoristaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoMotoristaSpecified {
            get {
                return this.codigoMotoristaFieldSpecified;
            }
            set {
                this.codigoMotoristaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoResponsavel {
            get {
                return this.codigoResponsavelField;
            }
            set {
                this.codigoResponsavelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoResponsavelSpecified {
            get {
                return this.codigoResponsavelFieldSpecified;
            }
            set {
                this.codigoResponsavelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoTipoFrotaCliente {
            get {
                return this.codigoTipoFrotaClienteField;
            }
            set {
                this.codigoTipoFrotaClienteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoTipoFrotaClienteSpecified {
            get {
                return this.codigoTipoFrotaClienteFieldSpecified;
            }
            set {
                this.codigoTipoFrotaClienteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoVeiculo {
            get {
                return this.codigoVeiculoField;
            }
            set {
                this.codigoVeiculoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoVeiculoSpecified {
            get {
                return this.codigoVeiculoFieldSpecified;
            }
            set {
                this.codigoVeiculoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string combustivel {
            get {
                return this.combustivelField;
            }
            set {
                this.combustivelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataAprovacao {
            get {
                return this.dataAprovacaoField;
            }
            set {
                this.dataAprovacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataAprovacaoSpecified {
            get {
                return this.dataAprovacaoFieldSpecified;
            }
            set {
                this.dataAprovacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataAprovacaoAsDate {
            get {
                return this.dataAprovacaoAsDateField;
            }
            set {
                this.dataAprovacaoAsDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataAprovacaoPreFaturamento {
            get {
                return this.dataAprovacaoPreFaturamentoField;
            }
            set {
                this.dataAprovacaoPreFaturamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataAprovacaoPreFaturamentoSpecified {
            get {
                return this.dataAprovacaoPreFaturamentoFieldSpecified;
            }
            set {
                this.dataAprovacaoPreFaturamentoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataAprovacaoPreFaturamentoAsDate {
            get {
                return this.dataAprovacaoPreFaturamentoAsDateField;
            }
            set {
                this.dataAprovacaoPreFaturamentoAsDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataChegada {
            get {
                return this.dataChegadaField;
            }
            set {
                this.dataChegadaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataChegadaSpecified {
            get {
                return this.dataChegadaFieldSpecified;
            }
            set {
                this.dataChegadaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataChegadaAsDate {
            get {
                return this.dataChegadaAsDateField;
            }
            set {
                this.dataChegadaAsDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataCriacao {
            get {
                return this.dataCriacaoField;
            }
            set {
                this.dataCriacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataCriacaoSpecified {
            get {
                return this.dataCriacaoFieldSpecified;
            }
            set {
                this.dataCriacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataCriacaoAsDate {
            get {
                return this.dataCriacaoAsDateField;
            }
            set {
                this.dataCriacaoAsDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataFechamento {
            get {
                return this.dataFechamentoField;
            }
            set {
                this.dataFechamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataFechamentoSpecified {
            get {
                return this.dataFechamentoFieldSpecified;
            }
            set {
                this.dataFechamentoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataFechamentoAsDate {
            get {
                return this.dataFechamentoAsDateField;
            }
            set {
                this.dataFechamentoAsDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataRetirada {
            get {
                return this.dataRetiradaField;
            }
            set {
                this.dataRetiradaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataRetiradaSpecified {
            get {
                return this.dataRetiradaFieldSpecified;
            }
            set {
                this.dataRetiradaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataRetiradaAsDate {
            get {
                return this.dataRetiradaAsDateField;
            }
            set {
                this.dataRetiradaAsDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emailEst {
            get {
                return this.emailEstField;
            }
            set {
                this.emailEstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string enderecoEst {
            get {
                return this.enderecoEstField;
            }
            set {
                this.enderecoEstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string entradaMotorista {
            get {
                return this.entradaMotoristaField;
            }
            set {
                this.entradaMotoristaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string estabelecimento {
            get {
                return this.estabelecimentoField;
            }
            set {
                this.estabelecimentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long estabelecimentoId {
            get {
                return this.estabelecimentoIdField;
            }
            set {
                this.estabelecimentoIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool estabelecimentoIdSpecified {
            get {
                return this.estabelecimentoIdFieldSpecified;
            }
            set {
                this.estabelecimentoIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exigeNumeroNFPecas {
            get {
                return this.exigeNumeroNFPecasField;
            }
            set {
                this.exigeNumeroNFPecasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exigeNumeroNFServicos {
            get {
                return this.exigeNumeroNFServicosField;
            }
            set {
                this.exigeNumeroNFServicosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fabricante {
            get {
                return this.fabricanteField;
            }
            set {
                this.fabricanteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string filialFrota {
            get {
                return this.filialFrotaField;
            }
            set {
                this.filialFrotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string filialFrotaRazaoSocial {
            get {
                return this.filialFrotaRazaoSocialField;
            }
            set {
                this.filialFrotaRazaoSocialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int garantiaData {
            get {
                return this.garantiaDataField;
            }
            set {
                this.garantiaDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool garantiaDataSpecified {
            get {
                return this.garantiaDataFieldSpecified;
            }
            set {
                this.garantiaDataFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int garantiaKm {
            get {
                return this.garantiaKmField;
            }
            set {
                this.garantiaKmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool garantiaKmSpecified {
            get {
                return this.garantiaKmFieldSpecified;
            }
            set {
                this.garantiaKmFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int grupoServico {
            get {
                return this.grupoServicoField;
            }
            set {
                this.grupoServicoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grupoServicoSpecified {
            get {
                return this.grupoServicoFieldSpecified;
            }
            set {
                this.grupoServicoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int grupoServicoId {
            get {
                return this.grupoServicoIdField;
            }
            set {
                this.grupoServicoIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grupoServicoIdSpecified {
            get {
                return this.grupoServicoIdFieldSpecified;
            }
            set {
                this.grupoServicoIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long hodometro {
            get {
                return this.hodometroField;
            }
            set {
                this.hodometroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hodometroSpecified {
            get {
                return this.hodometroFieldSpecified;
            }
            set {
                this.hodometroFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string identificacaoManutencao {
            get {
                return this.identificacaoManutencaoField;
            }
            set {
                this.identificacaoManutencaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string intervaloInutilizacaoVeic {
            get {
                return this.intervaloInutilizacaoVeicField;
            }
            set {
                this.intervaloInutilizacaoVeicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int intervaloInutilizacaoVeicDias {
            get {
                return this.intervaloInutilizacaoVeicDiasField;
            }
            set {
                this.intervaloInutilizacaoVeicDiasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool intervaloInutilizacaoVeicDiasSpecified {
            get {
                return this.intervaloInutilizacaoVeicDiasFieldSpecified;
            }
            set {
                this.intervaloInutilizacaoVeicDiasFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string itemGrupoServico {
            get {
                return this.itemGrupoServicoField;
            }
            set {
                this.itemGrupoServicoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long itemId {
            get {
                return this.itemIdField;
            }
            set {
                this.itemIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool itemIdSpecified {
            get {
                return this.itemIdFieldSpecified;
            }
            set {
                this.itemIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long memberId {
            get {
                return this.memberIdField;
            }
            set {
                this.memberIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memberIdSpecified {
            get {
                return this.memberIdFieldSpecified;
            }
            set {
                this.memberIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modeloVeiculo {
            get {
                return this.modeloVeiculoField;
            }
            set {
                this.modeloVeiculoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroFabricante {
            get {
                return this.numeroFabricanteField;
            }
            set {
                this.numeroFabricanteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroFrota {
            get {
                return this.numeroFrotaField;
            }
            set {
                this.numeroFrotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroNFPecas {
            get {
                return this.numeroNFPecasField;
            }
            set {
                this.numeroNFPecasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroNFServicos {
            get {
                return this.numeroNFServicosField;
            }
            set {
                this.numeroNFServicosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroOrcamento {
            get {
                return this.numeroOrcamentoField;
            }
            set {
                this.numeroOrcamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string optanteSimples {
            get {
                return this.optanteSimplesField;
            }
            set {
                this.optanteSimplesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long ordemServicoId {
            get {
                return this.ordemServicoIdField;
            }
            set {
                this.ordemServicoIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ordemServicoIdSpecified {
            get {
                return this.ordemServicoIdFieldSpecified;
            }
            set {
                this.ordemServicoIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal percCofins {
            get {
                return this.percCofinsField;
            }
            set {
                this.percCofinsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percCofinsSpecified {
            get {
                return this.percCofinsFieldSpecified;
            }
            set {
                this.percCofinsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal percIcms {
            get {
                return this.percIcmsField;
            }
            set {
                this.percIcmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percIcmsSpecified {
            get {
                return this.percIcmsFieldSpecified;
            }
            set {
                this.percIcmsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal percIss {
            get {
                return this.percIssField;
            }
            set {
                this.percIssField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percIssSpecified {
            get {
                return this.percIssFieldSpecified;
            }
            set {
                this.percIssFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal percentualTaxaAdm {
            get {
                return this.percentualTaxaAdmField;
            }
            set {
                this.percentualTaxaAdmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percentualTaxaAdmSpecified {
            get {
                return this.percentualTaxaAdmFieldSpecified;
            }
            set {
                this.percentualTaxaAdmFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string placa {
            get {
                return this.placaField;
            }
            set {
                this.placaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal quantidadeItem {
            get {
                return this.quantidadeItemField;
            }
            set {
                this.quantidadeItemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantidadeItemSpecified {
            get {
                return this.quantidadeItemFieldSpecified;
            }
            set {
                this.quantidadeItemFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string responsavelIss {
            get {
                return this.responsavelIssField;
            }
            set {
                this.responsavelIssField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saidaMotorista {
            get {
                return this.saidaMotoristaField;
            }
            set {
                this.saidaMotoristaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int servicoId {
            get {
                return this.servicoIdField;
            }
            set {
                this.servicoIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicoIdSpecified {
            get {
                return this.servicoIdFieldSpecified;
            }
            set {
                this.servicoIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string telefoneEst {
            get {
                return this.telefoneEstField;
            }
            set {
                this.telefoneEstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoFrotaCliente {
            get {
                return this.tipoFrotaClienteField;
            }
            set {
                this.tipoFrotaClienteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoManutencao {
            get {
                return this.tipoManutencaoField;
            }
            set {
                this.tipoManutencaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tiposCombustivel {
            get {
                return this.tiposCombustivelField;
            }
            set {
                this.tiposCombustivelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uf {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valIss {
            get {
                return this.valIssField;
            }
            set {
                this.valIssField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valIssSpecified {
            get {
                return this.valIssFieldSpecified;
            }
            set {
                this.valIssFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valPisCofins {
            get {
                return this.valPisCofinsField;
            }
            set {
                this.valPisCofinsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valPisCofinsSpecified {
            get {
                return this.valPisCofinsFieldSpecified;
            }
            set {
                this.valPisCofinsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorIcmsRetido {
            get {
                return this.valorIcmsRetidoField;
            }
            set {
                this.valorIcmsRetidoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorIcmsRetidoSpecified {
            get {
                return this.valorIcmsRetidoFieldSpecified;
            }
            set {
                this.valorIcmsRetidoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorTaxaAdm {
            get {
                return this.valorTaxaAdmField;
            }
            set {
                this.valorTaxaAdmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorTaxaAdmSpecified {
            get {
                return this.valorTaxaAdmFieldSpecified;
            }
            set {
                this.valorTaxaAdmFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorTotal {
            get {
                return this.valorTotalField;
            }
            set {
                this.valorTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorTotalSpecified {
            get {
                return this.valorTotalFieldSpecified;
            }
            set {
                this.valorTotalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorTotalLiquido {
            get {
                return this.valorTotalLiquidoField;
            }
            set {
                this.valorTotalLiquidoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorTotalLiquidoSpecified {
            get {
                return this.valorTotalLiquidoFieldSpecified;
            }
            set {
                this.valorTotalLiquidoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorUnitario {
            get {
                return this.valorUnitarioField;
            }
            set {
                this.valorUnitarioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorUnitarioSpecified {
            get {
                return this.valorUnitarioFieldSpecified;
            }
            set {
                this.valorUnitarioFieldSpecified = value;
            }
        }
    }
}
