namespace DrateVio.Virtual.Services.WS.valecard {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://adcservices.valecard.com.br/clientservices")]
    public partial class veiculoFrota {
        
        private string abortaTransacaoAnomaliaField;
        
        private int anoField;
        
        private bool anoFieldSpecified;
        
        private string atualizacaoSaldoField;
        
        private decimal capacidadeCarterField;
        
        private bool capacidadeCarterFieldSpecified;
        
        private decimal capacidadeCarterInfoField;
        
        private bool capacidadeCarterInfoFieldSpecified;
        
        private string chassiField;
        
        private long clienteIdField;
        
        private bool clienteIdFieldSpecified;
        
        private string cnpjFornecedorField;
        
        private int codigoField;
        
        private bool codigoFieldSpecified;
        
        private long codigoCentroCustoField;
        
        private bool codigoCentroCustoFieldSpecified;
        
        private long codigoCentroResultadoField;
        
        private bool codigoCentroResultadoFieldSpecified;
        
        private int codigoCorField;
        
        private bool codigoCorFieldSpecified;
        
        private long codigoFilialField;
        
        private bool codigoFilialFieldSpecified;
        
        private long codigoFrotaField;
        
        private bool codigoFrotaFieldSpecified;
        
        private long codigoLocalidadeField;
        
        private bool codigoLocalidadeFieldSpecified;
        
        private int codigoModeloField;
        
        private bool codigoModeloFieldSpecified;
        
        private int codigoResponsavelField;
        
        private bool codigoResponsavelFieldSpecified;
        
        private int codigoStatusField;
        
        private bool codigoStatusFieldSpecified;
        
        private long codigoTipoFrotaClienteField;
        
        private bool codigoTipoFrotaClienteFieldSpecified;
        
        private string codinomeTelemetriaField;
        
        private string consultaDadosInfracaoField;
        
        private string contemMultasField;
        
        private string controlaCotaAbastecimentoField;
        
        private string controleDesempenhoField;
        
        private string controleRestricaoField;
        
        private string corField;
        
        private int cotaAbastecimentoField;
        
        private bool cotaAbastecimentoFieldSpecified;
        
        private decimal cotaAbastecimentoAtualField;
        
        private bool cotaAbastecimentoAtualFieldSpecified;
        
        private System.DateTime dataAquisicaoField;
        
        private bool dataAquisicaoFieldSpecified;
        
        private string dataAquisicaoVeiculoField;
        
        private System.DateTime dataAtualizacaoField;
        
        private bool dataAtualizacaoFieldSpecified;
        
        private System.DateTime dataAtualizaoMultasField;
        
        private bool dataAtualizaoMultasFieldSpecified;
        
        private System.DateTime dataCadastroField;
        
        private bool dataCadastroFieldSpecified;
        
        private System.DateTime dataCadastroGMField;
        
        private bool dataCadastroGMFieldSpecified;
        
        private System.DateTime dataDesinstalacaoField;
        
        private bool dataDesinstalacaoFieldSpecified;
        
        private System.DateTime dataEnvioEquipamentoField;
        
        private bool dataEnvioEquipamentoFieldSpecified;
        
        private System.DateTime dataInstalacaoField;
        
        private bool dataInstalacaoFieldSpecified;
        
        private System.DateTime dataVencimentoIpvaField;
        
        private bool dataVencimentoIpvaFieldSpecified;
        
        private System.DateTime dataVencimentoSeguroField;
        
        private bool dataVencimentoSeguroFieldSpecified;
        
        private long distanciaDiariaField;
        
        private bool distanciaDiariaFieldSpecified;
        
        private string emitirCartaoField;
        
        private long equipamentoAssociadoIdField;
        
        private bool equipamentoAssociadoIdFieldSpecified;
        
        private string exigeMotoristaField;
        
        private long fatorConversaoRpmField;
        
        private bool fatorConversaoRpmFieldSpecified;
        
        private string faturarSemTransmissaoField;
        
        private int filialField;
        
        private bool filialFieldSpecified;
        
        private string formaControleAnomaliaField;
        
        private long fornecedorVeiculoIdField;
        
        private bool fornecedorVeiculoIdFieldSpecified;
        
        private long hodometroField;
        
        private bool hodometroFieldSpecified;
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private string identificacaoTelemetriaField;
        
        private long kmMaximoTransacaoField;
        
        private bool kmMaximoTransacaoFieldSpecified;
        
        private decimal limiteCreditoField;
        
        private bool limiteCreditoFieldSpecified;
        
        private decimal limiteCreditoManField;
        
        private bool limiteCreditoManFieldSpecified;
        
        private decimal localidadeLotacaoField;
        
        private bool localidadeLotacaoFieldSpecified;
        
        private string manutencaoField;
        
        private string markerVeiculoIdField;
        
        private long memberIdField;
        
        private bool memberIdFieldSpecified;
        
        private int modeloFabricacaoField;
        
        private bool modeloFabricacaoFieldSpecified;
        
        private string modeloVeiculoClienteField;
        
        private string motivoAlteracaoLimiteField;
        
        private decimal novoLimiteCreditoField;
        
        private bool novoLimiteCreditoFieldSpecified;
        
        private decimal novoLimiteCreditoManField;
        
        private bool novoLimiteCreditoManFieldSpecified;
        
        private int numeroAssentosField;
        
        private bool numeroAssentosFieldSpecified;
        
        private string numeroFrotaField;
        
        private string numeroFrotaCharField;
        
        private string numeroPatrimonioField;
        
        private decimal percentualCreditoField;
        
        private bool percentualCreditoFieldSpecified;
        
        private string placaField;
        
        private string propriedadeField;
        
        private long pulsosRpmField;
        
        private bool pulsosRpmFieldSpecified;
        
        private int qtdDigitosHodometroField;
        
        private bool qtdDigitosHodometroFieldSpecified;
        
        private int qtdLitrosMinimoField;
        
        private bool qtdLitrosMinimoFieldSpecified;
        
        private int qtdLitrosMinimoInfoField;
        
        private bool qtdLitrosMinimoInfoFieldSpecified;
        
        private decimal qtdMaximaLitrosTransacaoField;
        
        private bool qtdMaximaLitrosTransacaoFieldSpecified;
        
        private decimal qtdMaximaLitrosTransacaoInfoField;
        
        private bool qtdMaximaLitrosTransacaoInfoFieldSpecified;
        
        private decimal qtdMinimaOleoField;
        
        private bool qtdMinimaOleoFieldSpecified;
        
        private decimal qtdMinimaOleoInfoField;
        
        private bool qtdMinimaOleoInfoFieldSpecified;
        
        private int qtdParcelasField;
        
        private bool qtdParcelasFieldSpecified;
        
        private string razaoSocicalFornecedorField;
        
        private string renavamField;
        
        private string restricaoBandeiraField;
        
        private string restricaoEstabelecimentoField;
        
        private string restricaoEstabelecimentoManField;
        
        private long rpmMaximoField;
        
        private bool rpmMaximoFieldSpecified;
        
        private decimal saldoAtualField;
        
        private bool saldoAtualFieldSpecified;
        
        private decimal saldoAtualManField;
        
        private bool saldoAtualManFieldSpecified;
        
        private decimal saldoTemporarioField;
        
        private bool saldoTemporarioFieldSpecified;
        
        private int situacaoIdField;
        
        private bool situacaoIdFieldSpecified;
        
        private string statusClienteField;
        
        private string telemetriaField;
        
        private string telemetriaContrasenhaField;
        
        private string telemetriaSenhaField;
        
        private decimal toleranciaRendInferiorInfoField;
        
        private bool toleranciaRendInferiorInfoFieldSpecified;
        
        private decimal toleranciaRendSuperiorInfoField;
        
        private bool toleranciaRendSuperiorInfoFieldSpecified;
        
        private decimal toleranciaRendimentoField;
        
        private bool toleranciaRendimentoFieldSpecified;
        
        private decimal toleranciaRendimentoSuperiorField;
        
        private bool toleranciaRendimentoSuperiorFieldSpecified;
        
        private int toleranciaVencIpvaField;
        
        private bool toleranciaVencIpvaFieldSpecified;
        
        private int toleranciaVencSeguroField;
        
        private bool toleranciaVencSeguroFieldSpecified;
        
        private string transacaoOffLineField;
        
        private string ufVeiculoField;
        
        private long ultimoHodometroField;
        
        private bool ultimoHodometroFieldSpecified;
        
        private string usuarioCadastroField;
        
        private string validaQtdLitrosField;
        
        private string validaQtdTransacaoField;
        
        private decimal valorAquisicaoField;
        
        private bool valorAquisicaoFieldSpecified;
        
        private decimal valorMaximoTransacaoField;
        
        private bool valorMaximoTransacaoFieldSpecified;
        
        private decimal valorMaximoTransacaoInfoField;
        
        private bool valorMaximoTransacaoInfoFieldSpecified;
        
        private decimal valorMinimoTransacaoField;
        
        private bool valorMinimoTransacaoFieldSpecified;
        
        private decimal valorMinimoTransacaoInfoField;
        
        private bool valorMinimoTransacaoInfoFieldSpecified;
        
        private decimal valorTotalOrcamentoField;
        
        private bool valorTotalOrcamentoFieldSpecified;
        
        private decimal valorVenalVeiculoField;
        
        private bool valorVenalVeiculoFieldSpecified;
        
        private long veiculoAssociadoIdField;
        
        private bool veiculoAssociadoIdFieldSpecified;
        
        private string veiculoReservaField;
        
        private long velocidadeMaximaField;
        
        private bool velocidadeMaximaFieldSpecified;
        
        private long velocidadeMaximaChuvaField;
        
        private bool velocidadeMaximaChuvaFieldSpecified;
        
        private long voltagemField;
        
        private bool voltagemFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string abortaTransacaoAnomalia {
            get {
                return this.abortaTransacaoAnomaliaField;
            }
            set {
                this.abortaTransacaoAnomaliaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ano {
            get {
                return this.anoField;
            }
            set {
                this.anoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anoSpecified {
            get {
                return this.anoFieldSpecified;
            }
            set {
                this.anoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string atualizacaoSaldo {
            get {
                return this.atualizacaoSaldoField;
            }
            set {
                this.atualizacaoSaldoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal capacidadeCarter {
            get {
                return this.capacidadeCarterField;
            }
            set {
                this.capacidadeCarterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacidadeCarterSpecified {
            get {
                return this.capacidadeCarterFieldSpecified;
            }
            set {
                this.capacidadeCarterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal capacidadeCarterInfo {
            get {
                return this.capacidadeCarterInfoField;
            }
            set {
                this.capacidadeCarterInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacidadeCarterInfoSpecified {
            get {
                return this.capacidadeCarterInfoFieldSpecified;
            }
            set {
                this.capacidadeCarterInfoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string chassi {
            get {
                return this.chassiField;
            }
            set {
                this.chassiField = value;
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
        public string cnpjFornecedor {
            get {
                return this.cnpjFornecedorField;
            }
            set {
                this.cnpjFornecedorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoSpecified {
            get {
                return this.codigoFieldSpecified;
            }
            set {
                this.codigoFieldSpecified = value;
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
        public int codigoCor {
            get {
                return this.codigoCorField;
            }
            set {
                this.codigoCorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoCorSpecified {
            get {
                return this.codigoCorFieldSpecified;
            }
            set {
                this.codigoCorFieldSpecified = value;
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
        public long codigoFrota {
            get {
                return this.codigoFrotaField;
            }
            set {
                this.codigoFrotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoFrotaSpecified {
            get {
                return this.codigoFrotaFieldSpecified;
            }
            set {
                this.codigoFrotaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoLocalidade {
            get {
                return this.codigoLocalidadeField;
            }
            set {
                this.codigoLocalidadeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoLocalidadeSpecified {
            get {
                return this.codigoLocalidadeFieldSpecified;
            }
            set {
                this.codigoLocalidadeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int codigoModelo {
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
        public int codigoResponsavel {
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
        public int codigoStatus {
            get {
                return this.codigoStatusField;
            }
            set {
                this.codigoStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoStatusSpecified {
            get {
                return this.codigoStatusFieldSpecified;
            }
            set {
                this.codigoStatusFieldSpecified = value;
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
        public string codinomeTelemetria {
            get {
                return this.codinomeTelemetriaField;
            }
            set {
                this.codinomeTelemetriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string consultaDadosInfracao {
            get {
                return this.consultaDadosInfracaoField;
            }
            set {
                this.consultaDadosInfracaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string contemMultas {
            get {
                return this.contemMultasField;
            }
            set {
                this.contemMultasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string controlaCotaAbastecimento {
            get {
                return this.controlaCotaAbastecimentoField;
            }
            set {
                this.controlaCotaAbastecimentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string controleDesempenho {
            get {
                return this.controleDesempenhoField;
            }
            set {
                this.controleDesempenhoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string controleRestricao {
            get {
                return this.controleRestricaoField;
            }
            set {
                this.controleRestricaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cor {
            get {
                return this.corField;
            }
            set {
                this.corField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cotaAbastecimento {
            get {
                return this.cotaAbastecimentoField;
            }
            set {
                this.cotaAbastecimentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cotaAbastecimentoSpecified {
            get {
                return this.cotaAbastecimentoFieldSpecified;
            }
            set {
                this.cotaAbastecimentoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal cotaAbastecimentoAtual {
            get {
                return this.cotaAbastecimentoAtualField;
            }
            set {
                this.cotaAbastecimentoAtualField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cotaAbastecimentoAtualSpecified {
            get {
                return this.cotaAbastecimentoAtualFieldSpecified;
            }
            set {
                this.cotaAbastecimentoAtualFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataAquisicao {
            get {
                return this.dataAquisicaoField;
            }
            set {
                this.dataAquisicaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataAquisicaoSpecified {
            get {
                return this.dataAquisicaoFieldSpecified;
            }
            set {
                this.dataAquisicaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataAquisicaoVeiculo {
            get {
                return this.dataAquisicaoVeiculoField;
            }
            set {
                this.dataAquisicaoVeiculoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataAtualizacao {
            get {
                return this.dataAtualizacaoField;
            }
            set {
                this.dataAtualizacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataAtualizacaoSpecified {
            get {
                return this.dataAtualizacaoFieldSpecified;
            }
            set {
                this.dataAtualizacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataAtualizaoMultas {
            get {
                return this.dataAtualizaoMultasField;
            }
            set {
                this.dataAtualizaoMultasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataAtualizaoMultasSpecified {
            get {
                return this.dataAtualizaoMultasFieldSpecified;
            }
            set {
                this.dataAtualizaoMultasFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataCadastro {
            get {
                return this.dataCadastroField;
            }
            set {
                this.dataCadastroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataCadastroSpecified {
            get {
                return this.dataCadastroFieldSpecified;
            }
            set {
                this.dataCadastroFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataCadastroGM {
            get {
                return this.dataCadastroGMField;
            }
            set {
                this.dataCadastroGMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataCadastroGMSpecified {
            get {
                return this.dataCadastroGMFieldSpecified;
            }
            set {
                this.dataCadastroGMFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataDesinstalacao {
            get {
                return this.dataDesinstalacaoField;
            }
            set {
                this.dataDesinstalacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataDesinstalacaoSpecified {
            get {
                return this.dataDesinstalacaoFieldSpecified;
            }
            set {
                this.dataDesinstalacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataEnvioEquipamento {
            get {
                return this.dataEnvioEquipamentoField;
            }
            set {
                this.dataEnvioEquipamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataEnvioEquipamentoSpecified {
            get {
                return this.dataEnvioEquipamentoFieldSpecified;
            }
            set {
                this.dataEnvioEquipamentoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataInstalacao {
            get {
                return this.dataInstalacaoField;
            }
            set {
                this.dataInstalacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataInstalacaoSpecified {
            get {
                return this.dataInstalacaoFieldSpecified;
            }
            set {
                this.dataInstalacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataVencimentoIpva {
            get {
                return this.dataVencimentoIpvaField;
            }
            set {
                this.dataVencimentoIpvaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataVencimentoIpvaSpecified {
            get {
                return this.dataVencimentoIpvaFieldSpecified;
            }
            set {
                this.dataVencimentoIpvaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataVencimentoSeguro {
            get {
                return this.dataVencimentoSeguroField;
            }
            set {
                this.dataVencimentoSeguroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataVencimentoSeguroSpecified {
            get {
                return this.dataVencimentoSeguroFieldSpecified;
            }
            set {
                this.dataVencimentoSeguroFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long distanciaDiaria {
            get {
                return this.distanciaDiariaField;
            }
            set {
                this.distanciaDiariaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distanciaDiariaSpecified {
            get {
                return this.distanciaDiariaFieldSpecified;
            }
            set {
                this.distanciaDiariaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emitirCartao {
            get {
                return this.emitirCartaoField;
            }
            set {
                this.emitirCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long equipamentoAssociadoId {
            get {
                return this.equipamentoAssociadoIdField;
            }
            set {
                this.equipamentoAssociadoIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equipamentoAssociadoIdSpecified {
            get {
                return this.equipamentoAssociadoIdFieldSpecified;
            }
            set {
                this.equipamentoAssociadoIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exigeMotorista {
            get {
                return this.exigeMotoristaField;
            }
            set {
                this.exigeMotoristaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long fatorConversaoRpm {
            get {
                return this.fatorConversaoRpmField;
            }
            set {
                this.fatorConversaoRpmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fatorConversaoRpmSpecified {
            get {
                return this.fatorConversaoRpmFieldSpecified;
            }
            set {
                this.fatorConversaoRpmFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string faturarSemTransmissao {
            get {
                return this.faturarSemTransmissaoField;
            }
            set {
                this.faturarSemTransmissaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int filial {
            get {
                return this.filialField;
            }
            set {
                this.filialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filialSpecified {
            get {
                return this.filialFieldSpecified;
            }
            set {
                this.filialFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string formaControleAnomalia {
            get {
                return this.formaControleAnomaliaField;
            }
            set {
                this.formaControleAnomaliaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long fornecedorVeiculoId {
            get {
                return this.fornecedorVeiculoIdField;
            }
            set {
                this.fornecedorVeiculoIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fornecedorVeiculoIdSpecified {
            get {
                return this.fornecedorVeiculoIdFieldSpecified;
            }
            set {
                this.fornecedorVeiculoIdFieldSpecified = value;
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
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string identificacaoTelemetria {
            get {
                return this.identificacaoTelemetriaField;
            }
            set {
                this.identificacaoTelemetriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long kmMaximoTransacao {
            get {
                return this.kmMaximoTransacaoField;
            }
            set {
                this.kmMaximoTransacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kmMaximoTransacaoSpecified {
            get {
                return this.kmMaximoTransacaoFieldSpecified;
            }
            set {
                this.kmMaximoTransacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal limiteCredito {
            get {
                return this.limiteCreditoField;
            }
            set {
                this.limiteCreditoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limiteCreditoSpecified {
            get {
                return this.limiteCreditoFieldSpecified;
            }
            set {
                this.limiteCreditoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal limiteCreditoMan {
            get {
                return this.limiteCreditoManField;
            }
            set {
                this.limiteCreditoManField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limiteCreditoManSpecified {
            get {
                return this.limiteCreditoManFieldSpecified;
            }
            set {
                this.limiteCreditoManFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal localidadeLotacao {
            get {
                return this.localidadeLotacaoField;
            }
            set {
                this.localidadeLotacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool localidadeLotacaoSpecified {
            get {
                return this.localidadeLotacaoFieldSpecified;
            }
            set {
                this.localidadeLotacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string manutencao {
            get {
                return this.manutencaoField;
            }
            set {
                this.manutencaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string markerVeiculoId {
            get {
                return this.markerVeiculoIdField;
            }
            set {
                this.markerVeiculoIdField = value;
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
        public int modeloFabricacao {
            get {
                return this.modeloFabricacaoField;
            }
            set {
                this.modeloFabricacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeloFabricacaoSpecified {
            get {
                return this.modeloFabricacaoFieldSpecified;
            }
            set {
                this.modeloFabricacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modeloVeiculoCliente {
            get {
                return this.modeloVeiculoClienteField;
            }
            set {
                this.modeloVeiculoClienteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string motivoAlteracaoLimite {
            get {
                return this.motivoAlteracaoLimiteField;
            }
            set {
                this.motivoAlteracaoLimiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal novoLimiteCredito {
            get {
                return this.novoLimiteCreditoField;
            }
            set {
                this.novoLimiteCreditoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool novoLimiteCreditoSpecified {
            get {
                return this.novoLimiteCreditoFieldSpecified;
            }
            set {
                this.novoLimiteCreditoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal novoLimiteCreditoMan {
            get {
                return this.novoLimiteCreditoManField;
            }
            set {
                this.novoLimiteCreditoManField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool novoLimiteCreditoManSpecified {
            get {
                return this.novoLimiteCreditoManFieldSpecified;
            }
            set {
                this.novoLimiteCreditoManFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int numeroAssentos {
            get {
                return this.numeroAssentosField;
            }
            set {
                this.numeroAssentosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numeroAssentosSpecified {
            get {
                return this.numeroAssentosFieldSpecified;
            }
            set {
                this.numeroAssentosFieldSpecified = value;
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
        public string numeroFrotaChar {
            get {
                return this.numeroFrotaCharField;
            }
            set {
                this.numeroFrotaCharField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroPatrimonio {
            get {
                return this.numeroPatrimonioField;
            }
            set {
                this.numeroPatrimonioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal percentualCredito {
            get {
                return this.percentualCreditoField;
            }
            set {
                this.percentualCreditoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percentualCreditoSpecified {
            get {
                return this.percentualCreditoFieldSpecified;
            }
            set {
                this.percentualCreditoFieldSpecified = value;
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
        public string propriedade {
            get {
                return this.propriedadeField;
            }
            set {
                this.propriedadeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long pulsosRpm {
            get {
                return this.pulsosRpmField;
            }
            set {
                this.pulsosRpmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pulsosRpmSpecified {
            get {
                return this.pulsosRpmFieldSpecified;
            }
            set {
                this.pulsosRpmFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qtdDigitosHodometro {
            get {
                return this.qtdDigitosHodometroField;
            }
            set {
                this.qtdDigitosHodometroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtdDigitosHodometroSpecified {
            get {
                return this.qtdDigitosHodometroFieldSpecified;
            }
            set {
                this.qtdDigitosHodometroFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qtdLitrosMinimo {
            get {
                return this.qtdLitrosMinimoField;
            }
            set {
                this.qtdLitrosMinimoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtdLitrosMinimoSpecified {
            get {
                return this.qtdLitrosMinimoFieldSpecified;
            }
            set {
                this.qtdLitrosMinimoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qtdLitrosMinimoInfo {
            get {
                return this.qtdLitrosMinimoInfoField;
            }
            set {
                this.qtdLitrosMinimoInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtdLitrosMinimoInfoSpecified {
            get {
                return this.qtdLitrosMinimoInfoFieldSpecified;
            }
            set {
                this.qtdLitrosMinimoInfoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal qtdMaximaLitrosTransacao {
            get {
                return this.qtdMaximaLitrosTransacaoField;
            }
            set {
                this.qtdMaximaLitrosTransacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtdMaximaLitrosTransacaoSpecified {
            get {
                return this.qtdMaximaLitrosTransacaoFieldSpecified;
            }
            set {
                this.qtdMaximaLitrosTransacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal qtdMaximaLitrosTransacaoInfo {
            get {
                return this.qtdMaximaLitrosTransacaoInfoField;
            }
            set {
                this.qtdMaximaLitrosTransacaoInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtdMaximaLitrosTransacaoInfoSpecified {
            get {
                return this.qtdMaximaLitrosTransacaoInfoFieldSpecified;
            }
            set {
                this.qtdMaximaLitrosTransacaoInfoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal qtdMinimaOleo {
            get {
                return this.qtdMinimaOleoField;
            }
            set {
                this.qtdMinimaOleoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtdMinimaOleoSpecified {
            get {
                return this.qtdMinimaOleoFieldSpecified;
            }
            set {
                this.qtdMinimaOleoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal qtdMinimaOleoInfo {
            get {
                return this.qtdMinimaOleoInfoField;
            }
            set {
                this.qtdMinimaOleoInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtdMinimaOleoInfoSpecified {
            get {
                return this.qtdMinimaOleoInfoFieldSpecified;
            }
            set {
                this.qtdMinimaOleoInfoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qtdParcelas {
            get {
                return this.qtdParcelasField;
            }
            set {
                this.qtdParcelasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtdParcelasSpecified {
            get {
                return this.qtdParcelasFieldSpecified;
            }
            set {
                this.qtdParcelasFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string razaoSocicalFornecedor {
            get {
                return this.razaoSocicalFornecedorField;
            }
            set {
                this.razaoSocicalFornecedorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string renavam {
            get {
                return this.renavamField;
            }
            set {
                this.renavamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string restricaoBandeira {
            get {
                return this.restricaoBandeiraField;
            }
            set {
                this.restricaoBandeiraField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string restricaoEstabelecimento {
            get {
                return this.restricaoEstabelecimentoField;
            }
            set {
                this.restricaoEstabelecimentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string restricaoEstabelecimentoMan {
            get {
                return this.restricaoEstabelecimentoManField;
            }
            set {
                this.restricaoEstabelecimentoManField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long rpmMaximo {
            get {
                return this.rpmMaximoField;
            }
            set {
                this.rpmMaximoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rpmMaximoSpecified {
            get {
                return this.rpmMaximoFieldSpecified;
            }
            set {
                this.rpmMaximoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal saldoAtual {
            get {
                return this.saldoAtualField;
            }
            set {
                this.saldoAtualField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saldoAtualSpecified {
            get {
                return this.saldoAtualFieldSpecified;
            }
            set {
                this.saldoAtualFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal saldoAtualMan {
            get {
                return this.saldoAtualManField;
            }
            set {
                this.saldoAtualManField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saldoAtualManSpecified {
            get {
                return this.saldoAtualManFieldSpecified;
            }
            set {
                this.saldoAtualManFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal saldoTemporario {
            get {
                return this.saldoTemporarioField;
            }
            set {
                this.saldoTemporarioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saldoTemporarioSpecified {
            get {
                return this.saldoTemporarioFieldSpecified;
            }
            set {
                this.saldoTemporarioFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int situacaoId {
            get {
                return this.situacaoIdField;
            }
            set {
                this.situacaoIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool situacaoIdSpecified {
            get {
                return this.situacaoIdFieldSpecified;
            }
            set {
                this.situacaoIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string statusCliente {
            get {
                return this.statusClienteField;
            }
            set {
                this.statusClienteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string telemetria {
            get {
                return this.telemetriaField;
            }
            set {
                this.telemetriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string telemetriaContrasenha {
            get {
                return this.telemetriaContrasenhaField;
            }
            set {
                this.telemetriaContrasenhaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string telemetriaSenha {
            get {
                return this.telemetriaSenhaField;
            }
            set {
                this.telemetriaSenhaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toleranciaRendInferiorInfo {
            get {
                return this.toleranciaRendInferiorInfoField;
            }
            set {
                this.toleranciaRendInferiorInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toleranciaRendInferiorInfoSpecified {
            get {
                return this.toleranciaRendInferiorInfoFieldSpecified;
            }
            set {
                this.toleranciaRendInferiorInfoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toleranciaRendSuperiorInfo {
            get {
                return this.toleranciaRendSuperiorInfoField;
            }
            set {
                this.toleranciaRendSuperiorInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toleranciaRendSuperiorInfoSpecified {
            get {
                return this.toleranciaRendSuperiorInfoFieldSpecified;
            }
            set {
                this.toleranciaRendSuperiorInfoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toleranciaRendimento {
            get {
                return this.toleranciaRendimentoField;
            }
            set {
                this.toleranciaRendimentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toleranciaRendimentoSpecified {
            get {
                return this.toleranciaRendimentoFieldSpecified;
            }
            set {
                this.toleranciaRendimentoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toleranciaRendimentoSuperior {
            get {
                return this.toleranciaRendimentoSuperiorField;
            }
            set {
                this.toleranciaRendimentoSuperiorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toleranciaRendimentoSuperiorSpecified {
            get {
                return this.toleranciaRendimentoSuperiorFieldSpecified;
            }
            set {
                this.toleranciaRendimentoSuperiorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int toleranciaVencIpva {
            get {
                return this.toleranciaVencIpvaField;
            }
            set {
                this.toleranciaVencIpvaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toleranciaVencIpvaSpecified {
            get {
                return this.toleranciaVencIpvaFieldSpecified;
            }
            set {
                this.toleranciaVencIpvaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int toleranciaVencSeguro {
            get {
                return this.toleranciaVencSeguroField;
            }
            set {
                this.toleranciaVencSeguroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toleranciaVencSeguroSpecified {
            get {
                return this.toleranciaVencSeguroFieldSpecified;
            }
            set {
                this.toleranciaVencSeguroFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string transacaoOffLine {
            get {
                return this.transacaoOffLineField;
            }
            set {
                this.transacaoOffLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ufVeiculo {
            get {
                return this.ufVeiculoField;
            }
            set {
                this.ufVeiculoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long ultimoHodometro {
            get {
                return this.ultimoHodometroField;
            }
            set {
                this.ultimoHodometroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ultimoHodometroSpecified {
            get {
                return this.ultimoHodometroFieldSpecified;
            }
            set {
                this.ultimoHodometroFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usuarioCadastro {
            get {
                return this.usuarioCadastroField;
            }
            set {
                this.usuarioCadastroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string validaQtdLitros {
            get {
                return this.validaQtdLitrosField;
            }
            set {
                this.validaQtdLitrosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string validaQtdTransacao {
            get {
                return this.validaQtdTransacaoField;
            }
            set {
                this.validaQtdTransacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorAquisicao {
            get {
                return this.valorAquisicaoField;
            }
            set {
                this.valorAquisicaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorAquisicaoSpecified {
            get {
                return this.valorAquisicaoFieldSpecified;
            }
            set {
                this.valorAquisicaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorMaximoTransacao {
            get {
                return this.valorMaximoTransacaoField;
            }
            set {
                this.valorMaximoTransacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorMaximoTransacaoSpecified {
            get {
                return this.valorMaximoTransacaoFieldSpecified;
            }
            set {
                this.valorMaximoTransacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorMaximoTransacaoInfo {
            get {
                return this.valorMaximoTransacaoInfoField;
            }
            set {
                this.valorMaximoTransacaoInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorMaximoTransacaoInfoSpecified {
            get {
                return this.valorMaximoTransacaoInfoFieldSpecified;
            }
            set {
                this.valorMaximoTransacaoInfoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorMinimoTransacao {
            get {
                return this.valorMinimoTransacaoField;
            }
            set {
                this.valorMinimoTransacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorMinimoTransacaoSpecified {
            get {
                return this.valorMinimoTransacaoFieldSpecified;
            }
            set {
                this.valorMinimoTransacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorMinimoTransacaoInfo {
            get {
                return this.valorMinimoTransacaoInfoField;
            }
            set {
                this.valorMinimoTransacaoInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorMinimoTransacaoInfoSpecified {
            get {
                return this.valorMinimoTransacaoInfoFieldSpecified;
            }
            set {
                this.valorMinimoTransacaoInfoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorTotalOrcamento {
            get {
                return this.valorTotalOrcamentoField;
            }
            set {
                this.valorTotalOrcamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorTotalOrcamentoSpecified {
            get {
                return this.valorTotalOrcamentoFieldSpecified;
            }
            set {
                this.valorTotalOrcamentoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorVenalVeiculo {
            get {
                return this.valorVenalVeiculoField;
            }
            set {
                this.valorVenalVeiculoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorVenalVeiculoSpecified {
            get {
                return this.valorVenalVeiculoFieldSpecified;
            }
            set {
                this.valorVenalVeiculoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long veiculoAssociadoId {
            get {
                return this.veiculoAssociadoIdField;
            }
            set {
                this.veiculoAssociadoIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool veiculoAssociadoIdSpecified {
            get {
                return this.veiculoAssociadoIdFieldSpecified;
            }
            set {
                this.veiculoAssociadoIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string veiculoReserva {
            get {
                return this.veiculoReservaField;
            }
            set {
                this.veiculoReservaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long velocidadeMaxima {
            get {
                return this.velocidadeMaximaField;
            }
            set {
                this.velocidadeMaximaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool velocidadeMaximaSpecified {
            get {
                return this.velocidadeMaximaFieldSpecified;
            }
            set {
                this.velocidadeMaximaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long velocidadeMaximaChuva {
            get {
                return this.velocidadeMaximaChuvaField;
            }
            set {
                this.velocidadeMaximaChuvaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool velocidadeMaximaChuvaSpecified {
            get {
                return this.velocidadeMaximaChuvaFieldSpecified;
            }
            set {
                this.velocidadeMaximaChuvaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long voltagem {
            get {
                return this.voltagemField;
            }
            set {
                this.voltagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voltagemSpecified {
            get {
                return this.voltagemFieldSpecified;
            }
            set {
                this.voltagemFieldSpecified = value;
            }
        }
    }
}
