namespace DrateVio.Virtual.Services.WS.valecard {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://adcservices.valecard.com.br/clientservices")]
    public class veiculoString {
        
        private string abortaTransacaoAnomaliaField;
        
        private string anoField;
        
        private string atualizacaoSaldoField;
        
        private string capacidadeCarterField;
        
        private string clienteIdField;
        
        private string codigoField;
        
        private string codigoCentroCustoField;
        
        private string codigoCentroResultadoField;
        
        private string codigoCorField;
        
        private string codigoFilialField;
        
        private string codigoFrotaField;
        
        private string codigoLocalidadeField;
        
        private string codigoModeloField;
        
        private string codigoResponsavelField;
        
        private string codigoStatusField;
        
        private string codigoTipoFrotaClienteField;
        
        private string controlaCotaAbastecimentoField;
        
        private string controleDesempenhoField;
        
        private string corField;
        
        private string cotaAbastecimentoField;
        
        private string cotaAbastecimentoAtualField;
        
        private string dataAquisicaoField;
        
        private string dataAquisicaoVeiculoField;
        
        private string dataCadastroField;
        
        private string dataDesinstalacaoField;
        
        private string dataInstalacaoField;
        
        private string emitirCartaoField;
        
        private string equipamentoAssociadoIdField;
        
        private string exigeMotoristaField;
        
        private string faturarSemTransmissaoField;
        
        private string filialField;
        
        private string formaControleAnomaliaField;
        
        private string fornecedorVeiculoIdField;
        
        private string hodometroField;
        
        private string idField;
        
        private string limiteCreditoField;
        
        private string limiteCreditoManField;
        
        private string localidadeLotacaoField;
        
        private string manutencaoField;
        
        private string memberIdField;
        
        private string modeloFabricacaoField;
        
        private string modeloVeiculoClienteField;
        
        private string motivoAlteracaoLimiteField;
        
        private string novoLimiteCreditoField;
        
        private string novoLimiteCreditoManField;
        
        private string numeroFrotaField;
        
        private string numeroFrotaCharField;
        
        private string numeroPatrimonioField;
        
        private string placaField;
        
        private string propriedadeField;
        
        private string qtdDigitosHodometroField;
        
        private string qtdLitrosMinimoField;
        
        private string qtdParcelasField;
        
        private string renavamField;
        
        private string restricaoBandeiraField;
        
        private string restricaoEstabelecimentoField;
        
        private string saldoAtualField;
        
        private string saldoAtualManField;
        
        private string saldoTemporarioField;
        
        private string situacaoIdField;
        
        private string telemetriaField;
        
        private string toleranciaRendimentoField;
        
        private string ufVeiculoField;
        
        private string ultimoHodometroField;
        
        private string usuarioCadastroField;
        
        private string validaQtdTransacaoField;
        
        private string valorAquisicaoField;
        
        private string veiculoAssociadoIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string abortaTransacaoAnomalia {
            get {
                return this.abortaTransacaoAnomaliaField;
            }
            set {
                this.abortaTransacaoAnomaliaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ano {
            get {
                return this.anoField;
            }
            set {
                this.anoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string atualizacaoSaldo {
            get {
                return this.atualizacaoSaldoField;
            }
            set {
                this.atualizacaoSaldoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string capacidadeCarter {
            get {
                return this.capacidadeCarterField;
            }
            set {
                this.capacidadeCarterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clienteId {
            get {
                return this.clienteIdField;
            }
            set {
                this.clienteIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codigoCentroCusto {
            get {
                return this.codigoCentroCustoField;
            }
            set {
                this.codigoCentroCustoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codigoCentroResultado {
            get {
                return this.codigoCentroResultadoField;
            }
            set {
                this.codigoCentroResultadoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codigoCor {
            get {
                return this.codigoCorField;
            }
            set {
                this.codigoCorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codigoFilial {
            get {
                return this.codigoFilialField;
            }
            set {
                this.codigoFilialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codigoFrota {
            get {
                return this.codigoFrotaField;
            }
            set {
                this.codigoFrotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codigoLocalidade {
            get {
                return this.codigoLocalidadeField;
            }
            set {
                this.codigoLocalidadeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codigoModelo {
            get {
                return this.codigoModeloField;
            }
            set {
                this.codigoModeloField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codigoResponsavel {
            get {
                return this.codigoResponsavelField;
            }
            set {
                this.codigoResponsavelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codigoStatus {
            get {
                return this.codigoStatusField;
            }
            set {
                this.codigoStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codigoTipoFrotaCliente {
            get {
                return this.codigoTipoFrotaClienteField;
            }
            set {
                this.codigoTipoFrotaClienteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string controlaCotaAbastecimento {
            get {
                return this.controlaCotaAbastecimentoField;
            }
            set {
                this.controlaCotaAbastecimentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string controleDesempenho {
            get {
                return this.controleDesempenhoField;
            }
            set {
                this.controleDesempenhoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cor {
            get {
                return this.corField;
            }
            set {
                this.corField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cotaAbastecimento {
            get {
                return this.cotaAbastecimentoField;
            }
            set {
                this.cotaAbastecimentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cotaAbastecimentoAtual {
            get {
                return this.cotaAbastecimentoAtualField;
            }
            set {
                this.cotaAbastecimentoAtualField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataAquisicao {
            get {
                return this.dataAquisicaoField;
            }
            set {
                this.dataAquisicaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataAquisicaoVeiculo {
            get {
                return this.dataAquisicaoVeiculoField;
            }
            set {
                this.dataAquisicaoVeiculoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataCadastro {
            get {
                return this.dataCadastroField;
            }
            set {
                this.dataCadastroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataDesinstalacao {
            get {
                return this.dataDesinstalacaoField;
            }
            set {
                this.dataDesinstalacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataInstalacao {
            get {
                return this.dataInstalacaoField;
            }
            set {
                this.dataInstalacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emitirCartao {
            get {
                return this.emitirCartaoField;
            }
            set {
                this.emitirCartaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string equipamentoAssociadoId {
            get {
                return this.equipamentoAssociadoIdField;
            }
            set {
                this.equipamentoAssociadoIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exigeMotorista {
            get {
                return this.exigeMotoristaField;
            }
            set {
                this.exigeMotoristaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string faturarSemTransmissao {
            get {
                return this.faturarSemTransmissaoField;
            }
            set {
                this.faturarSemTransmissaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string filial {
            get {
                return this.filialField;
            }
            set {
                this.filialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string formaControleAnomalia {
            get {
                return this.formaControleAnomaliaField;
            }
            set {
                this.formaControleAnomaliaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fornecedorVeiculoId {
            get {
                return this.fornecedorVeiculoIdField;
            }
            set {
                this.fornecedorVeiculoIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hodometro {
            get {
                return this.hodometroField;
            }
            set {
                this.hodometroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string limiteCredito {
            get {
                return this.limiteCreditoField;
            }
            set {
                this.limiteCreditoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string limiteCreditoMan {
            get {
                return this.limiteCreditoManField;
            }
            set {
                this.limiteCreditoManField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string localidadeLotacao {
            get {
                return this.localidadeLotacaoField;
            }
            set {
                this.localidadeLotacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string manutencao {
            get {
                return this.manutencaoField;
            }
            set {
                this.manutencaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string memberId {
            get {
                return this.memberIdField;
            }
            set {
                this.memberIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modeloFabricacao {
            get {
                return this.modeloFabricacaoField;
            }
            set {
                this.modeloFabricacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modeloVeiculoCliente {
            get {
                return this.modeloVeiculoClienteField;
            }
            set {
                this.modeloVeiculoClienteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string motivoAlteracaoLimite {
            get {
                return this.motivoAlteracaoLimiteField;
            }
            set {
                this.motivoAlteracaoLimiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string novoLimiteCredito {
            get {
                return this.novoLimiteCreditoField;
            }
            set {
                this.novoLimiteCreditoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string novoLimiteCreditoMan {
            get {
                return this.novoLimiteCreditoManField;
            }
            set {
                this.novoLimiteCreditoManField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroFrota {
            get {
                return this.numeroFrotaField;
            }
            set {
                this.numeroFrotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroFrotaChar {
            get {
                return this.numeroFrotaCharField;
            }
            set {
                this.numeroFrotaCharField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroPatrimonio {
            get {
                return this.numeroPatrimonioField;
            }
            set {
                this.numeroPatrimonioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string placa {
            get {
                return this.placaField;
            }
            set {
                this.placaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string propriedade {
            get {
                return this.propriedadeField;
            }
            set {
                this.propriedadeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string qtdDigitosHodometro {
            get {
                return this.qtdDigitosHodometroField;
            }
            set {
                this.qtdDigitosHodometroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string qtdLitrosMinimo {
            get {
                return this.qtdLitrosMinimoField;
            }
            set {
                this.qtdLitrosMinimoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string qtdParcelas {
            get {
                return this.qtdParcelasField;
            }
            set {
                this.qtdParcelasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string renavam {
            get {
                return this.renavamField;
            }
            set {
                this.renavamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string restricaoBandeira {
            get {
                return this.restricaoBandeiraField;
            }
            set {
                this.restricaoBandeiraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string restricaoEstabelecimento {
            get {
                return this.restricaoEstabelecimentoField;
            }
            set {
                this.restricaoEstabelecimentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saldoAtual {
            get {
                return this.saldoAtualField;
            }
            set {
                this.saldoAtualField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saldoAtualMan {
            get {
                return this.saldoAtualManField;
            }
            set {
                this.saldoAtualManField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saldoTemporario {
            get {
                return this.saldoTemporarioField;
            }
            set {
                this.saldoTemporarioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string situacaoId {
            get {
                return this.situacaoIdField;
            }
            set {
                this.situacaoIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string telemetria {
            get {
                return this.telemetriaField;
            }
            set {
                this.telemetriaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string toleranciaRendimento {
            get {
                return this.toleranciaRendimentoField;
            }
            set {
                this.toleranciaRendimentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ufVeiculo {
            get {
                return this.ufVeiculoField;
            }
            set {
                this.ufVeiculoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ultimoHodometro {
            get {
                return this.ultimoHodometroField;
            }
            set {
                this.ultimoHodometroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usuarioCadastro {
            get {
                return this.usuarioCadastroField;
            }
            set {
                this.usuarioCadastroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string validaQtdTransacao {
            get {
                return this.validaQtdTransacaoField;
            }
            set {
                this.validaQtdTransacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string valorAquisicao {
            get {
                return this.valorAquisicaoField;
            }
            set {
                this.valorAquisicaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string veiculoAssociadoId {
            get {
                return this.veiculoAssociadoIdField;
            }
            set {
                this.veiculoAssociadoIdField = value;
            }
        }
    }
}
