#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.valecard {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://adcservices.valecard.com.br/clientservices")]
    public class adcClientes {
        
        private string aceitaParcelaField;
        
        private string aceiteTrocaCartoesField;
        
        private string agenciaBancariaField;
        
        private string alteraLimiteOnlineField;
        
        private string assuperField;
        
        private string atualizaSaldoField;
        
        private int bairroField;
        
        private bool bairroFieldSpecified;
        
        private int bairroCartaoField;
        
        private bool bairroCartaoFieldSpecified;
        
        private string bairroComEctField;
        
        private string bairroEctField;
        
        private int bairroEmpresaField;
        
        private bool bairroEmpresaFieldSpecified;
        
        private int bancoField;
        
        private bool bancoFieldSpecified;
        
        private int bancoClienteField;
        
        private bool bancoClienteFieldSpecified;
        
        private string binCartaoField;
        
        private string bloqueioFinanceiroField;
        
        private string bombaInternaField;
        
        private string cadastroAtualizadoField;
        
        private string cartaoDuplaFaceField;
        
        private string cartaoMaeField;
        
        private string cartaoPersField;
        
        private string cartaoPersDescField;
        
        private string cartaoPortadorField;
        
        private string celularField;
        
        private string cepField;
        
        private string cepCartaoField;
        
        private string cepComEctField;
        
        private string cepEctField;
        
        private string cepEmpresaField;
        
        private string cgcCpfField;
        
        private string cgcCpfFavorecidoField;
        
        private string clienteDuplicadoField;
        
        private long clienteDuplicadoIdField;
        
        private bool clienteDuplicadoIdFieldSpecified;
        
        private string clienteGarantidoField;
        
        private string clienteImplantacaoField;
        
        private string clienteResponsavelField;
        
        private string clienteResponsavelTarifaField;
        
        private string clienteSalarioField;
        
        private long codigoBairroComEctField;
        
        private bool codigoBairroComEctFieldSpecified;
        
        private long codigoBairroEctField;
        
        private bool codigoBairroEctFieldSpecified;
        
        private int codigoClienteDuplicadoField;
        
        private bool codigoClienteDuplicadoFieldSpecified;
        
        private long codigoLocalidadeComEctField;
        
        private bool codigoLocalidadeComEctFieldSpecified;
        
        private long codigoLocalidadeEctField;
        
        private bool codigoLocalidadeEctFieldSpecified;
        
        private long codigoLogradouroComEctField;
        
        private bool codigoLogradouroComEctFieldSpecified;
        
        private long codigoLogradouroEctField;
        
        private bool codigoLogradouroEctFieldSpecified;
        
        private string coletaSenhaField;
        
        private string compNomeField;
        
        private string complementoField;
        
        private string complementoCartaoField;
        
        private string complementoComEctField;
        
        private string complementoEctField;
        
        private string complementoEmpresaField;
        
        private string contaCorrenteField;
        
        private long contratoPaiIdField;
        
        private bool contratoPaiIdFieldSpecified;
        
        private string controlaSaldoDevedorField;
        
        private string controleUsuarioField;
        
        private long conveniadaPrimeIdField;
        
        private bool conveniadaPrimeIdFieldSpecified;
        
        private string cpfEsposaFiadorField;
        
        private string cpfFiadorField;
        
        private System.DateTime dataAceiteTrocaCartoesField;
        
        private bool dataAceiteTrocaCartoesFieldSpecified;
        
        private System.DateTime dataAdesaoPromocaoField;
        
        private bool dataAdesaoPromocaoFieldSpecified;
        
        private System.DateTime dataAlteracaoSenhaField;
        
        private bool dataAlteracaoSenhaFieldSpecified;
        
        private System.DateTime dataAtualizacaoCadastralField;
        
        private bool dataAtualizacaoCadastralFieldSpecified;
        
        private System.DateTime dataBloqueioField;
        
        private bool dataBloqueioFieldSpecified;
        
        private System.DateTime dataCancelamentoField;
        
        private bool dataCancelamentoFieldSpecified;
        
        private System.DateTime dataCarenciaField;
        
        private bool dataCarenciaFieldSpecified;
        
        private System.DateTime dataEntradaSistemaField;
        
        private bool dataEntradaSistemaFieldSpecified;
        
        private System.DateTime dataFinalPeriodoAbertoField;
        
        private bool dataFinalPeriodoAbertoFieldSpecified;
        
        private System.DateTime dataInicialPeriodoAbertoField;
        
        private bool dataInicialPeriodoAbertoFieldSpecified;
        
        private System.DateTime dataInicioContratoField;
        
        private bool dataInicioContratoFieldSpecified;
        
        private System.DateTime dataRecadastroField;
        
        private bool dataRecadastroFieldSpecified;
        
        private System.DateTime dataValidadeField;
        
        private bool dataValidadeFieldSpecified;
        
        private System.DateTime dataVigenciaContratoField;
        
        private bool dataVigenciaContratoFieldSpecified;
        
        private string debitarTarifaField;
        
        private string demonstrativoReferenciaField;
        
        private string dentalcorpField;
        
        private int diaFaturaAliField;
        
        private bool diaFaturaAliFieldSpecified;
        
        private int diaFechamentoField;
        
        private bool diaFechamentoFieldSpecified;
        
        private int diaFechamentoFrotaField;
        
        private bool diaFechamentoFrotaFieldSpecified;
        
        private int diaLiberacaoCreditoField;
        
        private bool diaLiberacaoCreditoFieldSpecified;
        
        private int diaLiberacaoCreditoCalField;
        
        private bool diaLiberacaoCreditoCalFieldSpecified;
        
        private int diaLiberacaoFrotaField;
        
        private bool diaLiberacaoFrotaFieldSpecified;
        
        private int diaPagamentoField;
        
        private bool diaPagamentoFieldSpecified;
        
        private int diaPagamentoConvField;
        
        private bool diaPagamentoConvFieldSpecified;
        
        private int diaVencimentoConveniadaField;
        
        private bool diaVencimentoConveniadaFieldSpecified;
        
        private string divideNfFrotaField;
        
        private string dsCarenciaIdField;
        
        private long dsPercSinistralidadeField;
        
        private bool dsPercSinistralidadeFieldSpecified;
        
        private long dsQtdeGrupoMinimoField;
        
        private bool dsQtdeGrupoMinimoFieldSpecified;
        
        private long dsQtdeMesImplantacaoField;
        
        private bool dsQtdeMesImplantacaoFieldSpecified;
        
        private string dsUtilizarCarenciaField;
        
        private string dsUtilizarGrupoMinimoField;
        
        private string emailField;
        
        private long empresaColigadaIdField;
        
        private bool empresaColigadaIdFieldSpecified;
        
        private long empresaIdField;
        
        private bool empresaIdFieldSpecified;
        
        private string empresaTotvsField;
        
        private int entidadeEmissaoCartaoIdField;
        
        private bool entidadeEmissaoCartaoIdFieldSpecified;
        
        private string entidadeSenhaField;
        
        private string esposaFiadorField;
        
        private string estadoComEctField;
        
        private string estadoEctField;
        
        private string exigeBoletoFrotaField;
        
        private string exigeMotoristaField;
        
        private string extratoResidenciaField;
        
        private string fantasiaField;
        
        private string faturamentoPorCnpjField;
        
        private string faturamentoPorProdutoField;
        
        private string favorecidoField;
        
        private string faxField;
        
        private string fechaAntecipadoField;
        
        private string fiadorField;
        
        private string filiadoPatField;
        
        private int filialDuplicadaField;
        
        private bool filialDuplicadaFieldSpecified;
        
        private string filialEmpresaTotvsField;
        
        private int filialMatrizField;
        
        private bool filialMatrizFieldSpecified;
        
        private int filialResponsavelField;
        
        private bool filialResponsavelFieldSpecified;
        
        private int formaCalculoCurvaIdField;
        
        private bool formaCalculoCurvaIdFieldSpecified;
        
        private string formaEnvioCorrespondenciaField;
        
        private string geraArquivoField;
        
        private string geraCartaoField;
        
        private int grupocliProtheusField;
        
        private bool grupocliProtheusFieldSpecified;
        
        private int historicoTarifaEspecialField;
        
        private bool historicoTarifaEspecialFieldSpecified;
        
        private adcClientesId idField;
        
        private long id_1Field;
        
        private bool id_1FieldSpecified;
        
        private string impExtratoField;
        
        private string impManutencaoField;
        
        private string informacaoCartaoField;
        
        private string inscricaoEstadualField;
        
        private decimal jurosField;
        
        private bool jurosFieldSpecified;
        
        private decimal jurosLimiteExtraField;
        
        private bool jurosLimiteExtraFieldSpecified;
        
        private decimal jurosPagueField;
        
        private bool jurosPagueFieldSpecified;
        
        private decimal jurosSaqueField;
        
        private bool jurosSaqueFieldSpecified;
        
        private string liberacaoAtividadesField;
        
        private string licitacaoField;
        
        private decimal limiteCreditoField;
        
        private bool limiteCreditoFieldSpecified;
        
        private decimal limiteCreditoManField;
        
        private bool limiteCreditoManFieldSpecified;
        
        private decimal limiteMaximoField;
        
        private bool limiteMaximoFieldSpecified;
        
        private decimal limiteSaqueField;
        
        private bool limiteSaqueFieldSpecified;
        
        private int localidadeField;
        
        private bool localidadeFieldSpecified;
        
        private int localidadeCartaoField;
        
        private bool localidadeCartaoFieldSpecified;
        
        private string localidadeComEctField;
        
        private string localidadeEctField;
        
        private int localidadeEmpresaField;
        
        private bool localidadeEmpresaFieldSpecified;
        
        private string loginField;
        
        private int logradouroField;
        
        private bool logradouroFieldSpecified;
        
        private int logradouroCartaoField;
        
        private bool logradouroCartaoFieldSpecified;
        
        private string logradouroComEctField;
        
        private string logradouroEctField;
        
        private int logradouroEmpresaField;
        
        private bool logradouroEmpresaFieldSpecified;
        
        private int matrizField;
        
        private bool matrizFieldSpecified;
        
        private long memberIdField;
        
        private bool memberIdFieldSpecified;
        
        private string modeloCartaoField;
        
        private string motivoAlteracaoLimiteField;
        
        private string multiLimiteField;
        
        private string nomeField;
        
        private string notaFiscalFrotaField;
        
        private string notaPorReferenciaField;
        
        private string notaReferenciaAutomaticaField;
        
        private string notaSeparadaField;
        
        private string novaNumeracaoCartaoField;
        
        private int novoResponsavelField;
        
        private bool novoResponsavelFieldSpecified;
        
        private string novoSistemaField;
        
        private int nroFuncionariosField;
        
        private bool nroFuncionariosFieldSpecified;
        
        private int nroMaxDependentesField;
        
        private bool nroMaxDependentesFieldSpecified;
        
        private string numeroField;
        
        private string numeroAdesaoField;
        
        private long numeroArquivoField;
        
        private bool numeroArquivoFieldSpecified;
        
        private string numeroCartaoField;
        
        private long numeroCeiField;
        
        private bool numeroCeiFieldSpecified;
        
        private string numeroComEctField;
        
        private string numeroEctField;
        
        private string numeroEmpresaField;
        
        private int numeroMaximoParcelaField;
        
        private bool numeroMaximoParcelaFieldSpecified;
        
        private string obsField;
        
        private string outroValorField;
        
        private int pagadorField;
        
        private bool pagadorFieldSpecified;
        
        private long parceiroIdField;
        
        private bool parceiroIdFieldSpecified;
        
        private decimal percComissaoField;
        
        private bool percComissaoFieldSpecified;
        
        private decimal percComissaoAuxField;
        
        private bool percComissaoAuxFieldSpecified;
        
        private decimal percComissaoConsumoField;
        
        private bool percComissaoConsumoFieldSpecified;
        
        private decimal percComissaoDepositoField;
        
        private bool percComissaoDepositoFieldSpecified;
        
        private decimal percDescontoField;
        
        private bool percDescontoFieldSpecified;
        
        private decimal percDescontoPagamentoDiaField;
        
        private bool percDescontoPagamentoDiaFieldSpecified;
        
        private decimal percParcelamentoField;
        
        private bool percParcelamentoFieldSpecified;
        
        private decimal percentualReservaField;
        
        private bool percentualReservaFieldSpecified;
        
        private int percentualSaqueField;
        
        private bool percentualSaqueFieldSpecified;
        
        private int perfilIdField;
        
        private bool perfilIdFieldSpecified;
        
        private int perfilQtdIdField;
        
        private bool perfilQtdIdFieldSpecified;
        
        private int perfilVgvIdField;
        
        private bool perfilVgvIdFieldSpecified;
        
        private int periodoComprasFinalField;
        
        private bool periodoComprasFinalFieldSpecified;
        
        private int periodoComprasInicialField;
        
        private bool periodoComprasInicialFieldSpecified;
        
        private int periodoFrotaField;
        
        private bool periodoFrotaFieldSpecified;
        
        private int periodoLiberacaoField;
        
        private bool periodoLiberacaoFieldSpecified;
        
        private string planoFechamentoField;
        
        private string planoOiField;
        
        private int prazoCarenciaField;
        
        private bool prazoCarenciaFieldSpecified;
        
        private int prazoMinimoQuitacaoField;
        
        private bool prazoMinimoQuitacaoFieldSpecified;
        
        private string prePagoField;
        
        private string prevsaudeField;
        
        private string private_Field;
        
        private int produtoIdField;
        
        private bool produtoIdFieldSpecified;
        
        private int qtdDiasVencimentoFrotaField;
        
        private bool qtdDiasVencimentoFrotaFieldSpecified;
        
        private int qtdDiasVencimentoFrotaTaxaField;
        
        private bool qtdDiasVencimentoFrotaTaxaFieldSpecified;
        
        private int qtdeCargasDiariasField;
        
        private bool qtdeCargasDiariasFieldSpecified;
        
        private string reajustaValoresField;
        
        private string recadastradoField;
        
        private string recebeNotaFiscalField;
        
        private string referenciaField;
        
        private string regraTarifacaoField;
        
        private int representanteIdField;
        
        private bool representanteIdFieldSpecified;
        
        private string responsavelField;
        
        private string retemIcmsField;
        
        private string retemIrCombField;
        
        private string retemIssField;
        
        private decimal riscoCreditoField;
        
        private bool riscoCreditoFieldSpecified;
        
        private decimal saldoDevedorField;
        
        private bool saldoDevedorFieldSpecified;
        
        private decimal saldoDisponivelField;
        
        private bool saldoDisponivelFieldSpecified;
        
        private decimal saldoDisponivelManField;
        
        private bool saldoDisponivelManFieldSpecified;
        
        private string saqueAtmField;
        
        private string saqueFacilField;
        
        private string saqueParceladoField;
        
        private string segundaViaAutomaticaField;
        
        private string seguroField;
        
        private string senhaField;
        
        private string senhaAutorizacaoField;
        
        private string senhasIguaisField;
        
        private long setorIdField;
        
        private bool setorIdFieldSpecified;
        
        private string sindicatoAssociacaoField;
        
        private string solicitaCartaoDependenteField;
        
        private string statusField;
        
        private string tarifaField;
        
        private string tarifaAlimentacaoField;
        
        private decimal tarifaEspecialField;
        
        private bool tarifaEspecialFieldSpecified;
        
        private decimal taxaAdesaoField;
        
        private bool taxaAdesaoFieldSpecified;
        
        private decimal taxaCartaoDependenteField;
        
        private bool taxaCartaoDependenteFieldSpecified;
        
        private decimal taxaCartaoSubstitutoField;
        
        private bool taxaCartaoSubstitutoFieldSpecified;
        
        private decimal taxaEmissaoCartaoField;
        
        private bool taxaEmissaoCartaoFieldSpecified;
        
        private decimal taxaEmissaoCartaoCliField;
        
        private bool taxaEmissaoCartaoCliFieldSpecified;
        
        private decimal taxaManuClienteField;
        
        private bool taxaManuClienteFieldSpecified;
        
        private decimal taxaManutencaoField;
        
        private bool taxaManutencaoFieldSpecified;
        
        private decimal taxaMensalidadeField;
        
        private bool taxaMensalidadeFieldSpecified;
        
        private decimal taxaRenovacaoField;
        
        private bool taxaRenovacaoFieldSpecified;
        
        private decimal taxaSaqueField;
        
        private bool taxaSaqueFieldSpecified;
        
        private decimal taxaSeguroField;
        
        private bool taxaSeguroFieldSpecified;
        
        private string telefoneField;
        
        private string telemetriaContrasenhaField;
        
        private string telemetriaSenhaField;
        
        private string temCarenciaField;
        
        private string temPacoteField;
        
        private string tipoClienteField;
        
        private int tipoClienteIdField;
        
        private bool tipoClienteIdFieldSpecified;
        
        private string tipoCobrancaAliField;
        
        private string tipoCobrancaSaqueField;
        
        private int tipoControleSetorIdField;
        
        private bool tipoControleSetorIdFieldSpecified;
        
        private string tipoDiaField;
        
        private string tipoDiaAliField;
        
        private string tipoDiaFechamentoFrotaField;
        
        private string tipoDiaLiberacaoFrotaField;
        
        private string tipoDoacaoField;
        
        private string tipoLogradouroComEctField;
        
        private string tipoLogradouroEctField;
        
        private int tipoRelacaoMotoristaIdField;
        
        private bool tipoRelacaoMotoristaIdFieldSpecified;
        
        private int tipoSeguroField;
        
        private bool tipoSeguroFieldSpecified;
        
        private string todosPrevsaudeField;
        
        private string todosSeguradosField;
        
        private System.DateTime ultimaAtualizacaoField;
        
        private bool ultimaAtualizacaoFieldSpecified;
        
        private string unimedField;
        
        private string usuarioField;
        
        private string usuarioCadastroField;
        
        private long usuarioIdField;
        
        private bool usuarioIdFieldSpecified;
        
        private string usuarioLiberaCartaoField;
        
        private string usuarioSolicitaCartaoField;
        
        private string utilizaBaseField;
        
        private string utilizaNovoSiagField;
        
        private string utilizaRegraAtividadeField;
        
        private string validaFaturamentoField;
        
        private decimal valorAdesaoField;
        
        private bool valorAdesaoFieldSpecified;
        
        private decimal valorCobrancaPagueInfField;
        
        private bool valorCobrancaPagueInfFieldSpecified;
        
        private decimal valorCobrancaPagueSupField;
        
        private bool valorCobrancaPagueSupFieldSpecified;
        
        private decimal valorCobrancaSaqueField;
        
        private bool valorCobrancaSaqueFieldSpecified;
        
        private decimal valorDoacaoField;
        
        private bool valorDoacaoFieldSpecified;
        
        private decimal valorMensalidadeField;
        
        private bool valorMensalidadeFieldSpecified;
        
        private decimal valorPrevsaudeField;
        
        private bool valorPrevsaudeFieldSpecified;
        
        private decimal valorTarifaBoletoField;
        
        private bool valorTarifaBoletoFieldSpecified;
        
        private decimal vgrcPotencialField;
        
        private bool vgrcPotencialFieldSpecified;
        
        private decimal vgvPotencialField;
        
        private bool vgvPotencialFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aceitaParcela {
            get {
                return this.aceitaParcelaField;
            }
            set {
                this.aceitaParcelaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aceiteTrocaCartoes {
            get {
                return this.aceiteTrocaCartoesField;
            }
            set {
                this.aceiteTrocaCartoesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string agenciaBancaria {
            get {
                return this.agenciaBancariaField;
            }
            set {
                this.agenciaBancariaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alteraLimiteOnline {
            get {
                return this.alteraLimiteOnlineField;
            }
            set {
                this.alteraLimiteOnlineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string assuper {
            get {
                return this.assuperField;
            }
            set {
                this.assuperField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string atualizaSaldo {
            get {
                return this.atualizaSaldoField;
            }
            set {
                this.atualizaSaldoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bairro {
            get {
                return this.bairroField;
            }
            set {
                this.bairroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bairroSpecified {
            get {
                return this.bairroFieldSpecified;
            }
            set {
                this.bairroFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bairroCartao {
            get {
                return this.bairroCartaoField;
            }
            set {
                this.bairroCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bairroCartaoSpecified {
            get {
                return this.bairroCartaoFieldSpecified;
            }
            set {
                this.bairroCartaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bairroComEct {
            get {
                return this.bairroComEctField;
            }
            set {
                this.bairroComEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bairroEct {
            get {
                return this.bairroEctField;
            }
            set {
                this.bairroEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bairroEmpresa {
            get {
                return this.bairroEmpresaField;
            }
            set {
                this.bairroEmpresaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bairroEmpresaSpecified {
            get {
                return this.bairroEmpresaFieldSpecified;
            }
            set {
                this.bairroEmpresaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int banco {
            get {
                return this.bancoField;
            }
            set {
                this.bancoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bancoSpecified {
            get {
                return this.bancoFieldSpecified;
            }
            set {
                this.bancoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bancoCliente {
            get {
                return this.bancoClienteField;
            }
            set {
                this.bancoClienteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bancoClienteSpecified {
            get {
                return this.bancoClienteFieldSpecified;
            }
            set {
                this.bancoClienteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string binCartao {
            get {
                return this.binCartaoField;
            }
            set {
                this.binCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bloqueioFinanceiro {
            get {
                return this.bloqueioFinanceiroField;
            }
            set {
                this.bloqueioFinanceiroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bombaInterna {
            get {
                return this.bombaInternaField;
            }
            set {
                this.bombaInternaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cadastroAtualizado {
            get {
                return this.cadastroAtualizadoField;
            }
            set {
                this.cadastroAtualizadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cartaoDuplaFace {
            get {
                return this.cartaoDuplaFaceField;
            }
            set {
                this.cartaoDuplaFaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cartaoMae {
            get {
                return this.cartaoMaeField;
            }
            set {
                this.cartaoMaeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cartaoPers {
            get {
                return this.cartaoPersField;
            }
            set {
                this.cartaoPersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cartaoPersDesc {
            get {
                return this.cartaoPersDescField;
            }
            set {
                this.cartaoPersDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cartaoPortador {
            get {
                return this.cartaoPortadorField;
            }
            set {
                this.cartaoPortadorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string celular {
            get {
                return this.celularField;
            }
            set {
                this.celularField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cep {
            get {
                return this.cepField;
            }
            set {
                this.cepField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cepCartao {
            get {
                return this.cepCartaoField;
            }
            set {
                this.cepCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cepComEct {
            get {
                return this.cepComEctField;
            }
            set {
                this.cepComEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cepEct {
            get {
                return this.cepEctField;
            }
            set {
                this.cepEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cepEmpresa {
            get {
                return this.cepEmpresaField;
            }
            set {
                this.cepEmpresaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cgcCpf {
            get {
                return this.cgcCpfField;
            }
            set {
                this.cgcCpfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cgcCpfFavorecido {
            get {
                return this.cgcCpfFavorecidoField;
            }
            set {
                this.cgcCpfFavorecidoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clienteDuplicado {
            get {
                return this.clienteDuplicadoField;
            }
            set {
                this.clienteDuplicadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long clienteDuplicadoId {
            get {
                return this.clienteDuplicadoIdField;
            }
            set {
                this.clienteDuplicadoIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clienteDuplicadoIdSpecified {
            get {
                return this.clienteDuplicadoIdFieldSpecified;
            }
            set {
                this.clienteDuplicadoIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clienteGarantido {
            get {
                return this.clienteGarantidoField;
            }
            set {
                this.clienteGarantidoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clienteImplantacao {
            get {
                return this.clienteImplantacaoField;
            }
            set {
                this.clienteImplantacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clienteResponsavel {
            get {
                return this.clienteResponsavelField;
            }
            set {
                this.clienteResponsavelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clienteResponsavelTarifa {
            get {
                return this.clienteResponsavelTarifaField;
            }
            set {
                this.clienteResponsavelTarifaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clienteSalario {
            get {
                return this.clienteSalarioField;
            }
            set {
                this.clienteSalarioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoBairroComEct {
            get {
                return this.codigoBairroComEctField;
            }
            set {
                this.codigoBairroComEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoBairroComEctSpecified {
            get {
                return this.codigoBairroComEctFieldSpecified;
            }
            set {
                this.codigoBairroComEctFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoBairroEct {
            get {
                return this.codigoBairroEctField;
            }
            set {
                this.codigoBairroEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoBairroEctSpecified {
            get {
                return this.codigoBairroEctFieldSpecified;
            }
            set {
                this.codigoBairroEctFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int codigoClienteDuplicado {
            get {
                return this.codigoClienteDuplicadoField;
            }
            set {
                this.codigoClienteDuplicadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoClienteDuplicadoSpecified {
            get {
                return this.codigoClienteDuplicadoFieldSpecified;
            }
            set {
                this.codigoClienteDuplicadoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoLocalidadeComEct {
            get {
                return this.codigoLocalidadeComEctField;
            }
            set {
                this.codigoLocalidadeComEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoLocalidadeComEctSpecified {
            get {
                return this.codigoLocalidadeComEctFieldSpecified;
            }
            set {
                this.codigoLocalidadeComEctFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoLocalidadeEct {
            get {
                return this.codigoLocalidadeEctField;
            }
            set {
                this.codigoLocalidadeEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoLocalidadeEctSpecified {
            get {
                return this.codigoLocalidadeEctFieldSpecified;
            }
            set {
                this.codigoLocalidadeEctFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoLogradouroComEct {
            get {
                return this.codigoLogradouroComEctField;
            }
            set {
                this.codigoLogradouroComEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoLogradouroComEctSpecified {
            get {
                return this.codigoLogradouroComEctFieldSpecified;
            }
            set {
                this.codigoLogradouroComEctFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoLogradouroEct {
            get {
                return this.codigoLogradouroEctField;
            }
            set {
                this.codigoLogradouroEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoLogradouroEctSpecified {
            get {
                return this.codigoLogradouroEctFieldSpecified;
            }
            set {
                this.codigoLogradouroEctFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string coletaSenha {
            get {
                return this.coletaSenhaField;
            }
            set {
                this.coletaSenhaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string compNome {
            get {
                return this.compNomeField;
            }
            set {
                this.compNomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string complemento {
            get {
                return this.complementoField;
            }
            set {
                this.complementoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string complementoCartao {
            get {
                return this.complementoCartaoField;
            }
            set {
                this.complementoCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string complementoComEct {
            get {
                return this.complementoComEctField;
            }
            set {
                this.complementoComEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string complementoEct {
            get {
                return this.complementoEctField;
            }
            set {
                this.complementoEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string complementoEmpresa {
            get {
                return this.complementoEmpresaField;
            }
            set {
                this.complementoEmpresaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string contaCorrente {
            get {
                return this.contaCorrenteField;
            }
            set {
                this.contaCorrenteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long contratoPaiId {
            get {
                return this.contratoPaiIdField;
            }
            set {
                this.contratoPaiIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contratoPaiIdSpecified {
            get {
                return this.contratoPaiIdFieldSpecified;
            }
            set {
                this.contratoPaiIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string controlaSaldoDevedor {
            get {
                return this.controlaSaldoDevedorField;
            }
            set {
                this.controlaSaldoDevedorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string controleUsuario {
            get {
                return this.controleUsuarioField;
            }
            set {
                this.controleUsuarioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long conveniadaPrimeId {
            get {
                return this.conveniadaPrimeIdField;
            }
            set {
                this.conveniadaPrimeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conveniadaPrimeIdSpecified {
            get {
                return this.conveniadaPrimeIdFieldSpecified;
            }
            set {
                this.conveniadaPrimeIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cpfEsposaFiador {
            get {
                return this.cpfEsposaFiadorField;
            }
            set {
                this.cpfEsposaFiadorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cpfFiador {
            get {
                return this.cpfFiadorField;
            }
            set {
                this.cpfFiadorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataAceiteTrocaCartoes {
            get {
                return this.dataAceiteTrocaCartoesField;
            }
            set {
                this.dataAceiteTrocaCartoesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataAceiteTrocaCartoesSpecified {
            get {
                return this.dataAceiteTrocaCartoesFieldSpecified;
            }
            set {
                this.dataAceiteTrocaCartoesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataAdesaoPromocao {
            get {
                return this.dataAdesaoPromocaoField;
            }
            set {
                this.dataAdesaoPromocaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataAdesaoPromocaoSpecified {
            get {
                return this.dataAdesaoPromocaoFieldSpecified;
            }
            set {
                this.dataAdesaoPromocaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataAlteracaoSenha {
            get {
                return this.dataAlteracaoSenhaField;
            }
            set {
                this.dataAlteracaoSenhaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataAlteracaoSenhaSpecified {
            get {
                return this.dataAlteracaoSenhaFieldSpecified;
            }
            set {
                this.dataAlteracaoSenhaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataAtualizacaoCadastral {
            get {
                return this.dataAtualizacaoCadastralField;
            }
            set {
                this.dataAtualizacaoCadastralField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataAtualizacaoCadastralSpecified {
            get {
                return this.dataAtualizacaoCadastralFieldSpecified;
            }
            set {
                this.dataAtualizacaoCadastralFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataBloqueio {
            get {
                return this.dataBloqueioField;
            }
            set {
                this.dataBloqueioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataBloqueioSpecified {
            get {
                return this.dataBloqueioFieldSpecified;
            }
            set {
                this.dataBloqueioFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataCancelamento {
            get {
                return this.dataCancelamentoField;
            }
            set {
                this.dataCancelamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataCancelamentoSpecified {
            get {
                return this.dataCancelamentoFieldSpecified;
            }
            set {
                this.dataCancelamentoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataCarencia {
            get {
                return this.dataCarenciaField;
            }
            set {
                this.dataCarenciaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataCarenciaSpecified {
            get {
                return this.dataCarenciaFieldSpecified;
            }
            set {
                this.dataCarenciaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataEntradaSistema {
            get {
                return this.dataEntradaSistemaField;
            }
            set {
                this.dataEntradaSistemaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataEntradaSistemaSpecified {
            get {
                return this.dataEntradaSistemaFieldSpecified;
            }
            set {
                this.dataEntradaSistemaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataFinalPeriodoAberto {
            get {
                return this.dataFinalPeriodoAbertoField;
            }
            set {
                this.dataFinalPeriodoAbertoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataFinalPeriodoAbertoSpecified {
            get {
                return this.dataFinalPeriodoAbertoFieldSpecified;
            }
            set {
                this.dataFinalPeriodoAbertoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataInicialPeriodoAberto {
            get {
                return this.dataInicialPeriodoAbertoField;
            }
            set {
                this.dataInicialPeriodoAbertoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataInicialPeriodoAbertoSpecified {
            get {
                return this.dataInicialPeriodoAbertoFieldSpecified;
            }
            set {
                this.dataInicialPeriodoAbertoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataInicioContrato {
            get {
                return this.dataInicioContratoField;
            }
            set {
                this.dataInicioContratoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataInicioContratoSpecified {
            get {
                return this.dataInicioContratoFieldSpecified;
            }
            set {
                this.dataInicioContratoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataRecadastro {
            get {
                return this.dataRecadastroField;
            }
            set {
                this.dataRecadastroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataRecadastroSpecified {
            get {
                return this.dataRecadastroFieldSpecified;
            }
            set {
                this.dataRecadastroFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataValidade {
            get {
                return this.dataValidadeField;
            }
            set {
                this.dataValidadeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataValidadeSpecified {
            get {
                return this.dataValidadeFieldSpecified;
            }
            set {
                this.dataValidadeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataVigenciaContrato {
            get {
                return this.dataVigenciaContratoField;
            }
            set {
                this.dataVigenciaContratoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataVigenciaContratoSpecified {
            get {
                return this.dataVigenciaContratoFieldSpecified;
            }
            set {
                this.dataVigenciaContratoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string debitarTarifa {
            get {
                return this.debitarTarifaField;
            }
            set {
                this.debitarTarifaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string demonstrativoReferencia {
            get {
                return this.demonstrativoReferenciaField;
            }
            set {
                this.demonstrativoReferenciaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dentalcorp {
            get {
                return this.dentalcorpField;
            }
            set {
                this.dentalcorpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int diaFaturaAli {
            get {
                return this.diaFaturaAliField;
            }
            set {
                this.diaFaturaAliField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diaFaturaAliSpecified {
            get {
                return this.diaFaturaAliFieldSpecified;
            }
            set {
                this.diaFaturaAliFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int diaFechamento {
            get {
                return this.diaFechamentoField;
            }
            set {
                this.diaFechamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diaFechamentoSpecified {
            get {
                return this.diaFechamentoFieldSpecified;
            }
            set {
                this.diaFechamentoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int diaFechamentoFrota {
            get {
                return this.diaFechamentoFrotaField;
            }
            set {
                this.diaFechamentoFrotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diaFechamentoFrotaSpecified {
            get {
                return this.diaFechamentoFrotaFieldSpecified;
            }
            set {
                this.diaFechamentoFrotaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int diaLiberacaoCredito {
            get {
                return this.diaLiberacaoCreditoField;
            }
            set {
                this.diaLiberacaoCreditoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diaLiberacaoCreditoSpecified {
            get {
                return this.diaLiberacaoCreditoFieldSpecified;
            }
            set {
                this.diaLiberacaoCreditoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int diaLiberacaoCreditoCal {
            get {
                return this.diaLiberacaoCreditoCalField;
            }
            set {
                this.diaLiberacaoCreditoCalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diaLiberacaoCreditoCalSpecified {
            get {
                return this.diaLiberacaoCreditoCalFieldSpecified;
            }
            set {
                this.diaLiberacaoCreditoCalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int diaLiberacaoFrota {
            get {
                return this.diaLiberacaoFrotaField;
            }
            set {
                this.diaLiberacaoFrotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diaLiberacaoFrotaSpecified {
            get {
                return this.diaLiberacaoFrotaFieldSpecified;
            }
            set {
                this.diaLiberacaoFrotaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int diaPagamento {
            get {
                return this.diaPagamentoField;
            }
            set {
                this.diaPagamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diaPagamentoSpecified {
            get {
                return this.diaPagamentoFieldSpecified;
            }
            set {
                this.diaPagamentoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int diaPagamentoConv {
            get {
                return this.diaPagamentoConvField;
            }
            set {
                this.diaPagamentoConvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diaPagamentoConvSpecified {
            get {
                return this.diaPagamentoConvFieldSpecified;
            }
            set {
                this.diaPagamentoConvFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int diaVencimentoConveniada {
            get {
                return this.diaVencimentoConveniadaField;
            }
            set {
                this.diaVencimentoConveniadaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diaVencimentoConveniadaSpecified {
            get {
                return this.diaVencimentoConveniadaFieldSpecified;
            }
            set {
                this.diaVencimentoConveniadaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string divideNfFrota {
            get {
                return this.divideNfFrotaField;
            }
            set {
                this.divideNfFrotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dsCarenciaId {
            get {
                return this.dsCarenciaIdField;
            }
            set {
                this.dsCarenciaIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long dsPercSinistralidade {
            get {
                return this.dsPercSinistralidadeField;
            }
            set {
                this.dsPercSinistralidadeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dsPercSinistralidadeSpecified {
            get {
                return this.dsPercSinistralidadeFieldSpecified;
            }
            set {
                this.dsPercSinistralidadeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long dsQtdeGrupoMinimo {
            get {
                return this.dsQtdeGrupoMinimoField;
            }
            set {
                this.dsQtdeGrupoMinimoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dsQtdeGrupoMinimoSpecified {
            get {
                return this.dsQtdeGrupoMinimoFieldSpecified;
            }
            set {
                this.dsQtdeGrupoMinimoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long dsQtdeMesImplantacao {
            get {
                return this.dsQtdeMesImplantacaoField;
            }
            set {
                this.dsQtdeMesImplantacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dsQtdeMesImplantacaoSpecified {
            get {
                return this.dsQtdeMesImplantacaoFieldSpecified;
            }
            set {
                this.dsQtdeMesImplantacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dsUtilizarCarencia {
            get {
                return this.dsUtilizarCarenciaField;
            }
            set {
                this.dsUtilizarCarenciaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dsUtilizarGrupoMinimo {
            get {
                return this.dsUtilizarGrupoMinimoField;
            }
            set {
                this.dsUtilizarGrupoMinimoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long empresaColigadaId {
            get {
                return this.empresaColigadaIdField;
            }
            set {
                this.empresaColigadaIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool empresaColigadaIdSpecified {
            get {
                return this.empresaColigadaIdFieldSpecified;
            }
            set {
                this.empresaColigadaIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long empresaId {
            get {
                return this.empresaIdField;
            }
            set {
                this.empresaIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool empresaIdSpecified {
            get {
                return this.empresaIdFieldSpecified;
            }
            set {
                this.empresaIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string empresaTotvs {
            get {
                return this.empresaTotvsField;
            }
            set {
                this.empresaTotvsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int entidadeEmissaoCartaoId {
            get {
                return this.entidadeEmissaoCartaoIdField;
            }
            set {
                this.entidadeEmissaoCartaoIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entidadeEmissaoCartaoIdSpecified {
            get {
                return this.entidadeEmissaoCartaoIdFieldSpecified;
            }
            set {
                this.entidadeEmissaoCartaoIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string entidadeSenha {
            get {
                return this.entidadeSenhaField;
            }
            set {
                this.entidadeSenhaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string esposaFiador {
            get {
                return this.esposaFiadorField;
            }
            set {
                this.esposaFiadorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string estadoComEct {
            get {
                return this.estadoComEctField;
            }
            set {
                this.estadoComEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string estadoEct {
            get {
                return this.estadoEctField;
            }
            set {
                this.estadoEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exigeBoletoFrota {
            get {
                return this.exigeBoletoFrotaField;
            }
            set {
                this.exigeBoletoFrotaField = value;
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
        public string extratoResidencia {
            get {
                return this.extratoResidenciaField;
            }
            set {
                this.extratoResidenciaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fantasia {
            get {
                return this.fantasiaField;
            }
            set {
                this.fantasiaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string faturamentoPorCnpj {
            get {
                return this.faturamentoPorCnpjField;
            }
            set {
                this.faturamentoPorCnpjField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string faturamentoPorProduto {
            get {
                return this.faturamentoPorProdutoField;
            }
            set {
                this.faturamentoPorProdutoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string favorecido {
            get {
                return this.favorecidoField;
            }
            set {
                this.favorecidoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fechaAntecipado {
            get {
                return this.fechaAntecipadoField;
            }
            set {
                this.fechaAntecipadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fiador {
            get {
                return this.fiadorField;
            }
            set {
                this.fiadorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string filiadoPat {
            get {
                return this.filiadoPatField;
            }
            set {
                this.filiadoPatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int filialDuplicada {
            get {
                return this.filialDuplicadaField;
            }
            set {
                this.filialDuplicadaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filialDuplicadaSpecified {
            get {
                return this.filialDuplicadaFieldSpecified;
            }
            set {
                this.filialDuplicadaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string filialEmpresaTotvs {
            get {
                return this.filialEmpresaTotvsField;
            }
            set {
                this.filialEmpresaTotvsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int filialMatriz {
            get {
                return this.filialMatrizField;
            }
            set {
                this.filialMatrizField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filialMatrizSpecified {
            get {
                return this.filialMatrizFieldSpecified;
            }
            set {
                this.filialMatrizFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int filialResponsavel {
            get {
                return this.filialResponsavelField;
            }
            set {
                this.filialResponsavelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filialResponsavelSpecified {
            get {
                return this.filialResponsavelFieldSpecified;
            }
            set {
                this.filialResponsavelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int formaCalculoCurvaId {
            get {
                return this.formaCalculoCurvaIdField;
            }
            set {
                this.formaCalculoCurvaIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool formaCalculoCurvaIdSpecified {
            get {
                return this.formaCalculoCurvaIdFieldSpecified;
            }
            set {
                this.formaCalculoCurvaIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string formaEnvioCorrespondencia {
            get {
                return this.formaEnvioCorrespondenciaField;
            }
            set {
                this.formaEnvioCorrespondenciaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string geraArquivo {
            get {
                return this.geraArquivoField;
            }
            set {
                this.geraArquivoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string geraCartao {
            get {
                return this.geraCartaoField;
            }
            set {
                this.geraCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int grupocliProtheus {
            get {
                return this.grupocliProtheusField;
            }
            set {
                this.grupocliProtheusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grupocliProtheusSpecified {
            get {
                return this.grupocliProtheusFieldSpecified;
            }
            set {
                this.grupocliProtheusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int historicoTarifaEspecial {
            get {
                return this.historicoTarifaEspecialField;
            }
            set {
                this.historicoTarifaEspecialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool historicoTarifaEspecialSpecified {
            get {
                return this.historicoTarifaEspecialFieldSpecified;
            }
            set {
                this.historicoTarifaEspecialFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public adcClientesId id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id_1 {
            get {
                return this.id_1Field;
            }
            set {
                this.id_1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool id_1Specified {
            get {
                return this.id_1FieldSpecified;
            }
            set {
                this.id_1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string impExtrato {
            get {
                return this.impExtratoField;
            }
            set {
                this.impExtratoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string impManutencao {
            get {
                return this.impManutencaoField;
            }
            set {
                this.impManutencaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string informacaoCartao {
            get {
                return this.informacaoCartaoField;
            }
            set {
                this.informacaoCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string inscricaoEstadual {
            get {
                return this.inscricaoEstadualField;
            }
            set {
                this.inscricaoEstadualField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal juros {
            get {
                return this.jurosField;
            }
            set {
                this.jurosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jurosSpecified {
            get {
                return this.jurosFieldSpecified;
            }
            set {
                this.jurosFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal jurosLimiteExtra {
            get {
                return this.jurosLimiteExtraField;
            }
            set {
                this.jurosLimiteExtraField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jurosLimiteExtraSpecified {
            get {
                return this.jurosLimiteExtraFieldSpecified;
            }
            set {
                this.jurosLimiteExtraFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal jurosPague {
            get {
                return this.jurosPagueField;
            }
            set {
                this.jurosPagueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jurosPagueSpecified {
            get {
                return this.jurosPagueFieldSpecified;
            }
            set {
                this.jurosPagueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal jurosSaque {
            get {
                return this.jurosSaqueField;
            }
            set {
                this.jurosSaqueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jurosSaqueSpecified {
            get {
                return this.jurosSaqueFieldSpecified;
            }
            set {
                this.jurosSaqueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string liberacaoAtividades {
            get {
                return this.liberacaoAtividadesField;
            }
            set {
                this.liberacaoAtividadesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string licitacao {
            get {
                return this.licitacaoField;
            }
            set {
                this.licitacaoField = value;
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
        public decimal limiteMaximo {
            get {
                return this.limiteMaximoField;
            }
            set {
                this.limiteMaximoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limiteMaximoSpecified {
            get {
                return this.limiteMaximoFieldSpecified;
            }
            set {
                this.limiteMaximoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal limiteSaque {
            get {
                return this.limiteSaqueField;
            }
            set {
                this.limiteSaqueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limiteSaqueSpecified {
            get {
                return this.limiteSaqueFieldSpecified;
            }
            set {
                this.limiteSaqueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int localidade {
            get {
                return this.localidadeField;
            }
            set {
                this.localidadeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool localidadeSpecified {
            get {
                return this.localidadeFieldSpecified;
            }
            set {
                this.localidadeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int localidadeCartao {
            get {
                return this.localidadeCartaoField;
            }
            set {
                this.localidadeCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool localidadeCartaoSpecified {
            get {
                return this.localidadeCartaoFieldSpecified;
            }
            set {
                this.localidadeCartaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string localidadeComEct {
            get {
                return this.localidadeComEctField;
            }
            set {
                this.localidadeComEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string localidadeEct {
            get {
                return this.localidadeEctField;
            }
            set {
                this.localidadeEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int localidadeEmpresa {
            get {
                return this.localidadeEmpresaField;
            }
            set {
                this.localidadeEmpresaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool localidadeEmpresaSpecified {
            get {
                return this.localidadeEmpresaFieldSpecified;
            }
            set {
                this.localidadeEmpresaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string login {
            get {
                return this.loginField;
            }
            set {
                this.loginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int logradouro {
            get {
                return this.logradouroField;
            }
            set {
                this.logradouroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool logradouroSpecified {
            get {
                return this.logradouroFieldSpecified;
            }
            set {
                this.logradouroFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int logradouroCartao {
            get {
                return this.logradouroCartaoField;
            }
            set {
                this.logradouroCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool logradouroCartaoSpecified {
            get {
                return this.logradouroCartaoFieldSpecified;
            }
            set {
                this.logradouroCartaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string logradouroComEct {
            get {
                return this.logradouroComEctField;
            }
            set {
                this.logradouroComEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string logradouroEct {
            get {
                return this.logradouroEctField;
            }
            set {
                this.logradouroEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int logradouroEmpresa {
            get {
                return this.logradouroEmpresaField;
            }
            set {
                this.logradouroEmpresaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool logradouroEmpresaSpecified {
            get {
                return this.logradouroEmpresaFieldSpecified;
            }
            set {
                this.logradouroEmpresaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int matriz {
            get {
                return this.matrizField;
            }
            set {
                this.matrizField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matrizSpecified {
            get {
                return this.matrizFieldSpecified;
            }
            set {
                this.matrizFieldSpecified = value;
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
        public string modeloCartao {
            get {
                return this.modeloCartaoField;
            }
            set {
                this.modeloCartaoField = value;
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
        public string multiLimite {
            get {
                return this.multiLimiteField;
            }
            set {
                this.multiLimiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string notaFiscalFrota {
            get {
                return this.notaFiscalFrotaField;
            }
            set {
                this.notaFiscalFrotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string notaPorReferencia {
            get {
                return this.notaPorReferenciaField;
            }
            set {
                this.notaPorReferenciaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string notaReferenciaAutomatica {
            get {
                return this.notaReferenciaAutomaticaField;
            }
            set {
                this.notaReferenciaAutomaticaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string notaSeparada {
            get {
                return this.notaSeparadaField;
            }
            set {
                this.notaSeparadaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string novaNumeracaoCartao {
            get {
                return this.novaNumeracaoCartaoField;
            }
            set {
                this.novaNumeracaoCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int novoResponsavel {
            get {
                return this.novoResponsavelField;
            }
            set {
                this.novoResponsavelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool novoResponsavelSpecified {
            get {
                return this.novoResponsavelFieldSpecified;
            }
            set {
                this.novoResponsavelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string novoSistema {
            get {
                return this.novoSistemaField;
            }
            set {
                this.novoSistemaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nroFuncionarios {
            get {
                return this.nroFuncionariosField;
            }
            set {
                this.nroFuncionariosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nroFuncionariosSpecified {
            get {
                return this.nroFuncionariosFieldSpecified;
            }
            set {
                this.nroFuncionariosFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nroMaxDependentes {
            get {
                return this.nroMaxDependentesField;
            }
            set {
                this.nroMaxDependentesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nroMaxDependentesSpecified {
            get {
                return this.nroMaxDependentesFieldSpecified;
            }
            set {
                this.nroMaxDependentesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroAdesao {
            get {
                return this.numeroAdesaoField;
            }
            set {
                this.numeroAdesaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long numeroArquivo {
            get {
                return this.numeroArquivoField;
            }
            set {
                this.numeroArquivoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numeroArquivoSpecified {
            get {
                return this.numeroArquivoFieldSpecified;
            }
            set {
                this.numeroArquivoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroCartao {
            get {
                return this.numeroCartaoField;
            }
            set {
                this.numeroCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long numeroCei {
            get {
                return this.numeroCeiField;
            }
            set {
                this.numeroCeiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numeroCeiSpecified {
            get {
                return this.numeroCeiFieldSpecified;
            }
            set {
                this.numeroCeiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroComEct {
            get {
                return this.numeroComEctField;
            }
            set {
                this.numeroComEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroEct {
            get {
                return this.numeroEctField;
            }
            set {
                this.numeroEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroEmpresa {
            get {
                return this.numeroEmpresaField;
            }
            set {
                this.numeroEmpresaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int numeroMaximoParcela {
            get {
                return this.numeroMaximoParcelaField;
            }
            set {
                this.numeroMaximoParcelaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numeroMaximoParcelaSpecified {
            get {
                return this.numeroMaximoParcelaFieldSpecified;
            }
            set {
                this.numeroMaximoParcelaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string obs {
            get {
                return this.obsField;
            }
            set {
                this.obsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string outroValor {
            get {
                return this.outroValorField;
            }
            set {
                this.outroValorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int pagador {
            get {
                return this.pagadorField;
            }
            set {
                this.pagadorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pagadorSpecified {
            get {
                return this.pagadorFieldSpecified;
            }
            set {
                this.pagadorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long parceiroId {
            get {
                return this.parceiroIdField;
            }
            set {
                this.parceiroIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parceiroIdSpecified {
            get {
                return this.parceiroIdFieldSpecified;
            }
            set {
                this.parceiroIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal percComissao {
            get {
                return this.percComissaoField;
            }
            set {
                this.percComissaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percComissaoSpecified {
            get {
                return this.percComissaoFieldSpecified;
            }
            set {
                this.percComissaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal percComissaoAux {
            get {
                return this.percComissaoAuxField;
            }
            set {
                this.percComissaoAuxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percComissaoAuxSpecified {
            get {
                return this.percComissaoAuxFieldSpecified;
            }
            set {
                this.percComissaoAuxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal percComissaoConsumo {
            get {
                return this.percComissaoConsumoField;
            }
            set {
                this.percComissaoConsumoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percComissaoConsumoSpecified {
            get {
                return this.percComissaoConsumoFieldSpecified;
            }
            set {
                this.percComissaoConsumoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal percComissaoDeposito {
            get {
                return this.percComissaoDepositoField;
            }
            set {
                this.percComissaoDepositoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percComissaoDepositoSpecified {
            get {
                return this.percComissaoDepositoFieldSpecified;
            }
            set {
                this.percComissaoDepositoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal percDesconto {
            get {
                return this.percDescontoField;
            }
            set {
                this.percDescontoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percDescontoSpecified {
            get {
                return this.percDescontoFieldSpecified;
            }
            set {
                this.percDescontoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal percDescontoPagamentoDia {
            get {
                return this.percDescontoPagamentoDiaField;
            }
            set {
                this.percDescontoPagamentoDiaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percDescontoPagamentoDiaSpecified {
            get {
                return this.percDescontoPagamentoDiaFieldSpecified;
            }
            set {
                this.percDescontoPagamentoDiaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal percParcelamento {
            get {
                return this.percParcelamentoField;
            }
            set {
                this.percParcelamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percParcelamentoSpecified {
            get {
                return this.percParcelamentoFieldSpecified;
            }
            set {
                this.percParcelamentoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal percentualReserva {
            get {
                return this.percentualReservaField;
            }
            set {
                this.percentualReservaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percentualReservaSpecified {
            get {
                return this.percentualReservaFieldSpecified;
            }
            set {
                this.percentualReservaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int percentualSaque {
            get {
                return this.percentualSaqueField;
            }
            set {
                this.percentualSaqueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percentualSaqueSpecified {
            get {
                return this.percentualSaqueFieldSpecified;
            }
            set {
                this.percentualSaqueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int perfilId {
            get {
                return this.perfilIdField;
            }
            set {
                this.perfilIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool perfilIdSpecified {
            get {
                return this.perfilIdFieldSpecified;
            }
            set {
                this.perfilIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int perfilQtdId {
            get {
                return this.perfilQtdIdField;
            }
            set {
                this.perfilQtdIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool perfilQtdIdSpecified {
            get {
                return this.perfilQtdIdFieldSpecified;
            }
            set {
                this.perfilQtdIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int perfilVgvId {
            get {
                return this.perfilVgvIdField;
            }
            set {
                this.perfilVgvIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool perfilVgvIdSpecified {
            get {
                return this.perfilVgvIdFieldSpecified;
            }
            set {
                this.perfilVgvIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int periodoComprasFinal {
            get {
                return this.periodoComprasFinalField;
            }
            set {
                this.periodoComprasFinalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodoComprasFinalSpecified {
            get {
                return this.periodoComprasFinalFieldSpecified;
            }
            set {
                this.periodoComprasFinalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int periodoComprasInicial {
            get {
                return this.periodoComprasInicialField;
            }
            set {
                this.periodoComprasInicialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodoComprasInicialSpecified {
            get {
                return this.periodoComprasInicialFieldSpecified;
            }
            set {
                this.periodoComprasInicialFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int periodoFrota {
            get {
                return this.periodoFrotaField;
            }
            set {
                this.periodoFrotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodoFrotaSpecified {
            get {
                return this.periodoFrotaFieldSpecified;
            }
            set {
                this.periodoFrotaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int periodoLiberacao {
            get {
                return this.periodoLiberacaoField;
            }
            set {
                this.periodoLiberacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodoLiberacaoSpecified {
            get {
                return this.periodoLiberacaoFieldSpecified;
            }
            set {
                this.periodoLiberacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string planoFechamento {
            get {
                return this.planoFechamentoField;
            }
            set {
                this.planoFechamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string planoOi {
            get {
                return this.planoOiField;
            }
            set {
                this.planoOiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int prazoCarencia {
            get {
                return this.prazoCarenciaField;
            }
            set {
                this.prazoCarenciaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prazoCarenciaSpecified {
            get {
                return this.prazoCarenciaFieldSpecified;
            }
            set {
                this.prazoCarenciaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int prazoMinimoQuitacao {
            get {
                return this.prazoMinimoQuitacaoField;
            }
            set {
                this.prazoMinimoQuitacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prazoMinimoQuitacaoSpecified {
            get {
                return this.prazoMinimoQuitacaoFieldSpecified;
            }
            set {
                this.prazoMinimoQuitacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string prePago {
            get {
                return this.prePagoField;
            }
            set {
                this.prePagoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string prevsaude {
            get {
                return this.prevsaudeField;
            }
            set {
                this.prevsaudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string private_ {
            get {
                return this.private_Field;
            }
            set {
                this.private_Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int produtoId {
            get {
                return this.produtoIdField;
            }
            set {
                this.produtoIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool produtoIdSpecified {
            get {
                return this.produtoIdFieldSpecified;
            }
            set {
                this.produtoIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qtdDiasVencimentoFrota {
            get {
                return this.qtdDiasVencimentoFrotaField;
            }
            set {
                this.qtdDiasVencimentoFrotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtdDiasVencimentoFrotaSpecified {
            get {
                return this.qtdDiasVencimentoFrotaFieldSpecified;
            }
            set {
                this.qtdDiasVencimentoFrotaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qtdDiasVencimentoFrotaTaxa {
            get {
                return this.qtdDiasVencimentoFrotaTaxaField;
            }
            set {
                this.qtdDiasVencimentoFrotaTaxaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtdDiasVencimentoFrotaTaxaSpecified {
            get {
                return this.qtdDiasVencimentoFrotaTaxaFieldSpecified;
            }
            set {
                this.qtdDiasVencimentoFrotaTaxaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qtdeCargasDiarias {
            get {
                return this.qtdeCargasDiariasField;
            }
            set {
                this.qtdeCargasDiariasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtdeCargasDiariasSpecified {
            get {
                return this.qtdeCargasDiariasFieldSpecified;
            }
            set {
                this.qtdeCargasDiariasFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string reajustaValores {
            get {
                return this.reajustaValoresField;
            }
            set {
                this.reajustaValoresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recadastrado {
            get {
                return this.recadastradoField;
            }
            set {
                this.recadastradoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recebeNotaFiscal {
            get {
                return this.recebeNotaFiscalField;
            }
            set {
                this.recebeNotaFiscalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string referencia {
            get {
                return this.referenciaField;
            }
            set {
                this.referenciaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string regraTarifacao {
            get {
                return this.regraTarifacaoField;
            }
            set {
                this.regraTarifacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int representanteId {
            get {
                return this.representanteIdField;
            }
            set {
                this.representanteIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool representanteIdSpecified {
            get {
                return this.representanteIdFieldSpecified;
            }
            set {
                this.representanteIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string responsavel {
            get {
                return this.responsavelField;
            }
            set {
                this.responsavelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string retemIcms {
            get {
                return this.retemIcmsField;
            }
            set {
                this.retemIcmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string retemIrComb {
            get {
                return this.retemIrCombField;
            }
            set {
                this.retemIrCombField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string retemIss {
            get {
                return this.retemIssField;
            }
            set {
                this.retemIssField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal riscoCredito {
            get {
                return this.riscoCreditoField;
            }
            set {
                this.riscoCreditoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool riscoCreditoSpecified {
            get {
                return this.riscoCreditoFieldSpecified;
            }
            set {
                this.riscoCreditoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal saldoDevedor {
            get {
                return this.saldoDevedorField;
            }
            set {
                this.saldoDevedorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saldoDevedorSpecified {
            get {
                return this.saldoDevedorFieldSpecified;
            }
            set {
                this.saldoDevedorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal saldoDisponivel {
            get {
                return this.saldoDisponivelField;
            }
            set {
                this.saldoDisponivelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saldoDisponivelSpecified {
            get {
                return this.saldoDisponivelFieldSpecified;
            }
            set {
                this.saldoDisponivelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal saldoDisponivelMan {
            get {
                return this.saldoDisponivelManField;
            }
            set {
                this.saldoDisponivelManField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saldoDisponivelManSpecified {
            get {
                return this.saldoDisponivelManFieldSpecified;
            }
            set {
                this.saldoDisponivelManFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saqueAtm {
            get {
                return this.saqueAtmField;
            }
            set {
                this.saqueAtmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saqueFacil {
            get {
                return this.saqueFacilField;
            }
            set {
                this.saqueFacilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saqueParcelado {
            get {
                return this.saqueParceladoField;
            }
            set {
                this.saqueParceladoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string segundaViaAutomatica {
            get {
                return this.segundaViaAutomaticaField;
            }
            set {
                this.segundaViaAutomaticaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seguro {
            get {
                return this.seguroField;
            }
            set {
                this.seguroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string senha {
            get {
                return this.senhaField;
            }
            set {
                this.senhaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string senhaAutorizacao {
            get {
                return this.senhaAutorizacaoField;
            }
            set {
                this.senhaAutorizacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string senhasIguais {
            get {
                return this.senhasIguaisField;
            }
            set {
                this.senhasIguaisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long setorId {
            get {
                return this.setorIdField;
            }
            set {
                this.setorIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool setorIdSpecified {
            get {
                return this.setorIdFieldSpecified;
            }
            set {
                this.setorIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sindicatoAssociacao {
            get {
                return this.sindicatoAssociacaoField;
            }
            set {
                this.sindicatoAssociacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string solicitaCartaoDependente {
            get {
                return this.solicitaCartaoDependenteField;
            }
            set {
                this.solicitaCartaoDependenteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tarifa {
            get {
                return this.tarifaField;
            }
            set {
                this.tarifaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tarifaAlimentacao {
            get {
                return this.tarifaAlimentacaoField;
            }
            set {
                this.tarifaAlimentacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tarifaEspecial {
            get {
                return this.tarifaEspecialField;
            }
            set {
                this.tarifaEspecialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tarifaEspecialSpecified {
            get {
                return this.tarifaEspecialFieldSpecified;
            }
            set {
                this.tarifaEspecialFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal taxaAdesao {
            get {
                return this.taxaAdesaoField;
            }
            set {
                this.taxaAdesaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxaAdesaoSpecified {
            get {
                return this.taxaAdesaoFieldSpecified;
            }
            set {
                this.taxaAdesaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal taxaCartaoDependente {
            get {
                return this.taxaCartaoDependenteField;
            }
            set {
                this.taxaCartaoDependenteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxaCartaoDependenteSpecified {
            get {
                return this.taxaCartaoDependenteFieldSpecified;
            }
            set {
                this.taxaCartaoDependenteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal taxaCartaoSubstituto {
            get {
                return this.taxaCartaoSubstitutoField;
            }
            set {
                this.taxaCartaoSubstitutoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxaCartaoSubstitutoSpecified {
            get {
                return this.taxaCartaoSubstitutoFieldSpecified;
            }
            set {
                this.taxaCartaoSubstitutoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal taxaEmissaoCartao {
            get {
                return this.taxaEmissaoCartaoField;
            }
            set {
                this.taxaEmissaoCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxaEmissaoCartaoSpecified {
            get {
                return this.taxaEmissaoCartaoFieldSpecified;
            }
            set {
                this.taxaEmissaoCartaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal taxaEmissaoCartaoCli {
            get {
                return this.taxaEmissaoCartaoCliField;
            }
            set {
                this.taxaEmissaoCartaoCliField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxaEmissaoCartaoCliSpecified {
            get {
                return this.taxaEmissaoCartaoCliFieldSpecified;
            }
            set {
                this.taxaEmissaoCartaoCliFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal taxaManuCliente {
            get {
                return this.taxaManuClienteField;
            }
            set {
                this.taxaManuClienteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxaManuClienteSpecified {
            get {
                return this.taxaManuClienteFieldSpecified;
            }
            set {
                this.taxaManuClienteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal taxaManutencao {
            get {
                return this.taxaManutencaoField;
            }
            set {
                this.taxaManutencaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxaManutencaoSpecified {
            get {
                return this.taxaManutencaoFieldSpecified;
            }
            set {
                this.taxaManutencaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal taxaMensalidade {
            get {
                return this.taxaMensalidadeField;
            }
            set {
                this.taxaMensalidadeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxaMensalidadeSpecified {
            get {
                return this.taxaMensalidadeFieldSpecified;
            }
            set {
                this.taxaMensalidadeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal taxaRenovacao {
            get {
                return this.taxaRenovacaoField;
            }
            set {
                this.taxaRenovacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxaRenovacaoSpecified {
            get {
                return this.taxaRenovacaoFieldSpecified;
            }
            set {
                this.taxaRenovacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal taxaSaque {
            get {
                return this.taxaSaqueField;
            }
            set {
                this.taxaSaqueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxaSaqueSpecified {
            get {
                return this.taxaSaqueFieldSpecified;
            }
            set {
                this.taxaSaqueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal taxaSeguro {
            get {
                return this.taxaSeguroField;
            }
            set {
                this.taxaSeguroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxaSeguroSpecified {
            get {
                return this.taxaSeguroFieldSpecified;
            }
            set {
                this.taxaSeguroFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string telefone {
            get {
                return this.telefoneField;
            }
            set {
                this.telefoneField = value;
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
        public string temCarencia {
            get {
                return this.temCarenciaField;
            }
            set {
                this.temCarenciaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string temPacote {
            get {
                return this.temPacoteField;
            }
            set {
                this.temPacoteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoCliente {
            get {
                return this.tipoClienteField;
            }
            set {
                this.tipoClienteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tipoClienteId {
            get {
                return this.tipoClienteIdField;
            }
            set {
                this.tipoClienteIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipoClienteIdSpecified {
            get {
                return this.tipoClienteIdFieldSpecified;
            }
            set {
                this.tipoClienteIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoCobrancaAli {
            get {
                return this.tipoCobrancaAliField;
            }
            set {
                this.tipoCobrancaAliField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoCobrancaSaque {
            get {
                return this.tipoCobrancaSaqueField;
            }
            set {
                this.tipoCobrancaSaqueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tipoControleSetorId {
            get {
                return this.tipoControleSetorIdField;
            }
            set {
                this.tipoControleSetorIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipoControleSetorIdSpecified {
            get {
                return this.tipoControleSetorIdFieldSpecified;
            }
            set {
                this.tipoControleSetorIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoDia {
            get {
                return this.tipoDiaField;
            }
            set {
                this.tipoDiaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoDiaAli {
            get {
                return this.tipoDiaAliField;
            }
            set {
                this.tipoDiaAliField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoDiaFechamentoFrota {
            get {
                return this.tipoDiaFechamentoFrotaField;
            }
            set {
                this.tipoDiaFechamentoFrotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoDiaLiberacaoFrota {
            get {
                return this.tipoDiaLiberacaoFrotaField;
            }
            set {
                this.tipoDiaLiberacaoFrotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoDoacao {
            get {
                return this.tipoDoacaoField;
            }
            set {
                this.tipoDoacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoLogradouroComEct {
            get {
                return this.tipoLogradouroComEctField;
            }
            set {
                this.tipoLogradouroComEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoLogradouroEct {
            get {
                return this.tipoLogradouroEctField;
            }
            set {
                this.tipoLogradouroEctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tipoRelacaoMotoristaId {
            get {
                return this.tipoRelacaoMotoristaIdField;
            }
            set {
                this.tipoRelacaoMotoristaIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipoRelacaoMotoristaIdSpecified {
            get {
                return this.tipoRelacaoMotoristaIdFieldSpecified;
            }
            set {
                this.tipoRelacaoMotoristaIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tipoSeguro {
            get {
                return this.tipoSeguroField;
            }
            set {
                this.tipoSeguroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipoSeguroSpecified {
            get {
                return this.tipoSeguroFieldSpecified;
            }
            set {
                this.tipoSeguroFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string todosPrevsaude {
            get {
                return this.todosPrevsaudeField;
            }
            set {
                this.todosPrevsaudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string todosSegurados {
            get {
                return this.todosSeguradosField;
            }
            set {
                this.todosSeguradosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ultimaAtualizacao {
            get {
                return this.ultimaAtualizacaoField;
            }
            set {
                this.ultimaAtualizacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ultimaAtualizacaoSpecified {
            get {
                return this.ultimaAtualizacaoFieldSpecified;
            }
            set {
                this.ultimaAtualizacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string unimed {
            get {
                return this.unimedField;
            }
            set {
                this.unimedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usuario {
            get {
                return this.usuarioField;
            }
            set {
                this.usuarioField = value;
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
        public long usuarioId {
            get {
                return this.usuarioIdField;
            }
            set {
                this.usuarioIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usuarioIdSpecified {
            get {
                return this.usuarioIdFieldSpecified;
            }
            set {
                this.usuarioIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usuarioLiberaCartao {
            get {
                return this.usuarioLiberaCartaoField;
            }
            set {
                this.usuarioLiberaCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usuarioSolicitaCartao {
            get {
                return this.usuarioSolicitaCartaoField;
            }
            set {
                this.usuarioSolicitaCartaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string utilizaBase {
            get {
                return this.utilizaBaseField;
            }
            set {
                this.utilizaBaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string utilizaNovoSiag {
            get {
                return this.utilizaNovoSiagField;
            }
            set {
                this.utilizaNovoSiagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string utilizaRegraAtividade {
            get {
                return this.utilizaRegraAtividadeField;
            }
            set {
                this.utilizaRegraAtividadeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string validaFaturamento {
            get {
                return this.validaFaturamentoField;
            }
            set {
                this.validaFaturamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorAdesao {
            get {
                return this.valorAdesaoField;
            }
            set {
                this.valorAdesaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorAdesaoSpecified {
            get {
                return this.valorAdesaoFieldSpecified;
            }
            set {
                this.valorAdesaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorCobrancaPagueInf {
            get {
                return this.valorCobrancaPagueInfField;
            }
            set {
                this.valorCobrancaPagueInfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorCobrancaPagueInfSpecified {
            get {
                return this.valorCobrancaPagueInfFieldSpecified;
            }
            set {
                this.valorCobrancaPagueInfFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorCobrancaPagueSup {
            get {
                return this.valorCobrancaPagueSupField;
            }
            set {
                this.valorCobrancaPagueSupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorCobrancaPagueSupSpecified {
            get {
                return this.valorCobrancaPagueSupFieldSpecified;
            }
            set {
                this.valorCobrancaPagueSupFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorCobrancaSaque {
            get {
                return this.valorCobrancaSaqueField;
            }
            set {
                this.valorCobrancaSaqueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorCobrancaSaqueSpecified {
            get {
                return this.valorCobrancaSaqueFieldSpecified;
            }
            set {
                this.valorCobrancaSaqueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorDoacao {
            get {
                return this.valorDoacaoField;
            }
            set {
                this.valorDoacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorDoacaoSpecified {
            get {
                return this.valorDoacaoFieldSpecified;
            }
            set {
                this.valorDoacaoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorMensalidade {
            get {
                return this.valorMensalidadeField;
            }
            set {
                this.valorMensalidadeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorMensalidadeSpecified {
            get {
                return this.valorMensalidadeFieldSpecified;
            }
            set {
                this.valorMensalidadeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorPrevsaude {
            get {
                return this.valorPrevsaudeField;
            }
            set {
                this.valorPrevsaudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorPrevsaudeSpecified {
            get {
                return this.valorPrevsaudeFieldSpecified;
            }
            set {
                this.valorPrevsaudeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorTarifaBoleto {
            get {
                return this.valorTarifaBoletoField;
            }
            set {
                this.valorTarifaBoletoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorTarifaBoletoSpecified {
            get {
                return this.valorTarifaBoletoFieldSpecified;
            }
            set {
                this.valorTarifaBoletoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal vgrcPotencial {
            get {
                return this.vgrcPotencialField;
            }
            set {
                this.vgrcPotencialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vgrcPotencialSpecified {
            get {
                return this.vgrcPotencialFieldSpecified;
            }
            set {
                this.vgrcPotencialFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal vgvPotencial {
            get {
                return this.vgvPotencialField;
            }
            set {
                this.vgvPotencialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vgvPotencialSpecified {
            get {
                return this.vgvPotencialFieldSpecified;
            }
            set {
                this.vgvPotencialFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
