namespace DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class MotoristaType {
        
        private string nomeMotoristaField;
        
        private MotoristaTypeRelacao relacaoField;
        
        private bool relacaoFieldSpecified;
        
        private string cPFMotoristaField;
        
        private CNHType cNHMotoristaField;
        
        private ContatoType contatoField;
        
        private EnderecoType enderecoField;
        
        private System.DateTime dataNascimentoField;
        
        private bool dataNascimentoFieldSpecified;
        
        private string identidadeField;
        
        private string orgaoExpedidorField;
        
        private MotoristaTypeSexo sexoField;
        
        private bool sexoFieldSpecified;
        
        private string numeroCartaoField;
        
        private string tipoCartaoField;
        
        private bool tipoCartaoFieldSpecified;
        
        private string codigoCentroCustoField;
        
        private int codigoRegraAutorizacaoField;
        
        private bool codigoRegraAutorizacaoFieldSpecified;
        
        private int empresaResponsavelConsumidorField;
        
        private bool empresaResponsavelConsumidorFieldSpecified;
        
        private ClassificacaoCombustivelType[] listaClassificacaoCombustivelField;
        
        private string nomeMaeField;
        
        /// <remarks/>
        public string NomeMotorista {
            get {
                return this.nomeMotoristaField;
            }
            set {
                this.nomeMotoristaField = value;
            }
        }
        
        /// <remarks/>
        public MotoristaTypeRelacao Relacao {
            get {
                return this.relacaoField;
            }
            set {
                this.relacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelacaoSpecified {
            get {
                return this.relacaoFieldSpecified;
            }
            set {
                this.relacaoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string CPFMotorista {
            get {
                return this.cPFMotoristaField;
            }
            set {
                this.cPFMotoristaField = value;
            }
        }
        
        /// <remarks/>
        public CNHType CNHMotorista {
            get {
                return this.cNHMotoristaField;
            }
            set {
                this.cNHMotoristaField = value;
            }
        }
        
        /// <remarks/>
        public ContatoType Contato {
            get {
                return this.contatoField;
            }
            set {
                this.contatoField = value;
            }
        }
        
        /// <remarks/>
        public EnderecoType Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataNascimento {
            get {
                return this.dataNascimentoField;
            }
            set {
                this.dataNascimentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataNascimentoSpecified {
            get {
                return this.dataNascimentoFieldSpecified;
            }
            set {
                this.dataNascimentoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string Identidade {
            get {
                return this.identidadeField;
            }
            set {
                this.identidadeField = value;
            }
        }
        
        /// <remarks/>
        public string OrgaoExpedidor {
            get {
                return this.orgaoExpedidorField;
            }
            set {
                this.orgaoExpedidorField = value;
            }
        }
        
        /// <remarks/>
        public MotoristaTypeSexo Sexo {
            get {
                return this.sexoField;
            }
            set {
                this.sexoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SexoSpecified {
            get {
                return this.sexoFieldSpecified;
            }
            set {
                this.sexoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string NumeroCartao {
            get {
                return this.numeroCartaoField;
            }
            set {
                this.numeroCartaoField = value;
            }
        }
        
        /// <remarks/>
        public string TipoCartao {
            get {
                return this.tipoCartaoField;
            }
            set {
                this.tipoCartaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipoCartaoSpecified {
            get {
                return this.tipoCartaoFieldSpecified;
            }
            set {
                this.tipoCartaoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string CodigoCentroCusto {
            get {
                return this.codigoCentroCustoField;
            }
            set {
                this.codigoCentroCustoField = value;
            }
        }
        
        /// <remarks/>
        public int CodigoRegraAutorizacao {
            get {
                return this.codigoRegraAutorizacaoField;
            }
            set {
                this.codigoRegraAutorizacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoRegraAutorizacaoSpecified {
            get {
                return this.codigoRegraAutorizacaoFieldSpecified;
            }
            set {
                this.codigoRegraAutorizacaoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int EmpresaResponsavelConsumidor {
            get {
                return this.empresaResponsavelConsumidorField;
            }
            set {
                this.empresaResponsavelConsumidorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmpresaResponsavelConsumidorSpecified {
            get {
                return this.empresaResponsavelConsumidorFieldSpecified;
            }
            set {
                this.empresaResponsavelConsumidorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ClassificacaoCombustivel", IsNullable=false)]
        public ClassificacaoCombustivelType[] ListaClassificacaoCombustivel {
            get {
                return this.listaClassificacaoCombustivelField;
            }
            set {
                this.listaClassificacaoCombustivelField = value;
            }
        }
        
        /// <remarks/>
        public string NomeMae {
            get {
                return this.nomeMaeField;
            }
            set {
                this.nomeMaeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class CNHType {
        
        private string numeroCNHField;
        
        private CNHTypeCNHCategoria? cNHCategoriaField;
        
        private bool cNHCategoriaFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NumeroCNH {
            get {
                return this.numeroCNHField;
            }
            set {
                this.numeroCNHField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CNHTypeCNHCategoria? CNHCategoria {
            get {
                return this.cNHCategoriaField;
            }
            set {
                this.cNHCategoriaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CNHCategoriaSpecified {
            get {
                return this.cNHCategoriaFieldSpecified;
            }
            set {
                this.cNHCategoriaFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ExtratoType {
        
        private int seqLancamentoField;
        
        private bool seqLancamentoFieldSpecified;
        
        private System.DateTime dataLancamentoField;
        
        private string descricaoLancamentoField;
        
        private int qtdeLancamentoField;
        
        private bool qtdeLancamentoFieldSpecified;
        
        private string nomeEstabelecimentoField;
        
        private string numeroViagemField;
        
        private ExtratoTypeTipoLancamento tipoLancamentoField;
        
        private decimal valorLancamentoField;
        
        private decimal saldoField;
        
        /// <remarks/>
        public int SeqLancamento {
            get {
                return this.seqLancamentoField;
            }
            set {
                this.seqLancamentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeqLancamentoSpecified {
            get {
                return this.seqLancamentoFieldSpecified;
            }
            set {
                this.seqLancamentoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataLancamento {
            get {
                return this.dataLancamentoField;
            }
            set {
                this.dataLancamentoField = value;
            }
        }
        
        /// <remarks/>
        public string DescricaoLancamento {
            get {
                return this.descricaoLancamentoField;
            }
            set {
                this.descricaoLancamentoField = value;
            }
        }
        
        /// <remarks/>
        public int QtdeLancamento {
            get {
                return this.qtdeLancamentoField;
            }
            set {
                this.qtdeLancamentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QtdeLancamentoSpecified {
            get {
                return this.qtdeLancamentoFieldSpecified;
            }
            set {
                this.qtdeLancamentoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string NomeEstabelecimento {
            get {
                return this.nomeEstabelecimentoField;
            }
            set {
                this.nomeEstabelecimentoField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
            }
        }
        
        /// <remarks/>
        public ExtratoTypeTipoLancamento TipoLancamento {
            get {
                return this.tipoLancamentoField;
            }
            set {
                this.tipoLancamentoField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorLancamento {
            get {
                return this.valorLancamentoField;
            }
            set {
                this.valorLancamentoField = value;
            }
        }
        
        /// <remarks/>
        public decimal Saldo {
            get {
                return this.saldoField;
            }
            set {
                this.saldoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class PeriodoEmissaoType {
        
        private System.DateTime dataInicialField;
        
        private System.DateTime dataFinalField;
        
        /// <remarks/>
        public System.DateTime DataInicial {
            get {
                return this.dataInicialField;
            }
            set {
                this.dataInicialField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataFinal {
            get {
                return this.dataFinalField;
            }
            set {
                this.dataFinalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ListaSituacaoPedagioType {
        
        private System.DateTime dataSituacaoField;
        
        private string situacaoValePedagioField;
        
        private string usuarioField;
        
        private string localImpressaoField;
        
        private string descricaoLocalImpressaoField;
        
        /// <remarks/>
        public System.DateTime DataSituacao {
            get {
                return this.dataSituacaoField;
            }
            set {
                this.dataSituacaoField = value;
            }
        }
        
        /// <remarks/>
        public string SituacaoValePedagio {
            get {
                return this.situacaoValePedagioField;
            }
            set {
                this.situacaoValePedagioField = value;
            }
        }
        
        /// <remarks/>
        public string Usuario {
            get {
                return this.usuarioField;
            }
            set {
                this.usuarioField = value;
            }
        }
        
        /// <remarks/>
        public string LocalImpressao {
            get {
                return this.localImpressaoField;
            }
            set {
                this.localImpressaoField = value;
            }
        }
        
        /// <remarks/>
        public string DescricaoLocalImpressao {
            get {
                return this.descricaoLocalImpressaoField;
            }
            set {
                this.descricaoLocalImpressaoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ResumoInformativoPedagioType {
        
        private string numeroPedidoValePedagioField;
        
        private string situacaoImpressaoValePedagioField;
        
        private System.DateTime ultimoEventoValePedagioField;
        
        private bool ultimoEventoValePedagioFieldSpecified;
        
        private string localImpressaoField;
        
        private string descricaoLocalImpressaoField;
        
        private int quantidadeCuponsField;
        
        private bool quantidadeCuponsFieldSpecified;
        
        private decimal valorPedagioField;
        
        private bool valorPedagioFieldSpecified;
        
        private string senhaField;
        
        private string instrucaoPedidoField;
        
        /// <remarks/>
        public string NumeroPedidoValePedagio {
            get {
                return this.numeroPedidoValePedagioField;
            }
            set {
                this.numeroPedidoValePedagioField = value;
            }
        }
        
        /// <remarks/>
        public string SituacaoImpressaoValePedagio {
            get {
                return this.situacaoImpressaoValePedagioField;
            }
            set {
                this.situacaoImpressaoValePedagioField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UltimoEventoValePedagio {
            get {
                return this.ultimoEventoValePedagioField;
            }
            set {
                this.ultimoEventoValePedagioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UltimoEventoValePedagioSpecified {
            get {
                return this.ultimoEventoValePedagioFieldSpecified;
            }
            set {
                this.ultimoEventoValePedagioFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string LocalImpressao {
            get {
                return this.localImpressaoField;
            }
            set {
                this.localImpressaoField = value;
            }
        }
        
        /// <remarks/>
        public string DescricaoLocalImpressao {
            get {
                return this.descricaoLocalImpressaoField;
            }
            set {
                this.descricaoLocalImpressaoField = value;
            }
        }
        
        /// <remarks/>
        public int QuantidadeCupons {
            get {
                return this.quantidadeCuponsField;
            }
            set {
                this.quantidadeCuponsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantidadeCuponsSpecified {
            get {
                return this.quantidadeCuponsFieldSpecified;
            }
            set {
                this.quantidadeCuponsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorPedagio {
            get {
                return this.valorPedagioField;
            }
            set {
                this.valorPedagioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorPedagioSpecified {
            get {
                return this.valorPedagioFieldSpecified;
            }
            set {
                this.valorPedagioFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string Senha {
            get {
                return this.senhaField;
            }
            set {
                this.senhaField = value;
            }
        }
        
        /// <remarks/>
        public string InstrucaoPedido {
            get {
                return this.instrucaoPedidoField;
            }
            set {
                this.instrucaoPedidoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class DetalhePedidoPedagioType {
        
        private ResumoInformativoPedagioType resumoInformativoPedagioField;
        
        private EnderecoType enderecoEntregaField;
        
        private ListaSituacaoPedagioType[] historicoPedidoValePedagioField;
        
        /// <remarks/>
        public ResumoInformativoPedagioType ResumoInformativoPedagio {
            get {
                return this.resumoInformativoPedagioField;
            }
            set {
                this.resumoInformativoPedagioField = value;
            }
        }
        
        /// <remarks/>
        public EnderecoType EnderecoEntrega {
            get {
                return this.enderecoEntregaField;
            }
            set {
                this.enderecoEntregaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ListaSituacaoPedagio", IsNullable=false)]
        public ListaSituacaoPedagioType[] HistoricoPedidoValePedagio {
            get {
                return this.historicoPedidoValePedagioField;
            }
            set {
                this.historicoPedidoValePedagioField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class CentroCustoType {
        
        private string codigoCentroCustoField;
        
        private string nomeCentroCustoField;
        
        private SituacaoType situacaoField;
        
        /// <remarks/>
        public string CodigoCentroCusto {
            get {
                return this.codigoCentroCustoField;
            }
            set {
                this.codigoCentroCustoField = value;
            }
        }
        
        /// <remarks/>
        public string NomeCentroCusto {
            get {
                return this.nomeCentroCustoField;
            }
            set {
                this.nomeCentroCustoField = value;
            }
        }
        
        /// <remarks/>
        public SituacaoType Situacao {
            get {
                return this.situacaoField;
            }
            set {
                this.situacaoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ListaPracaType {
        
        private int iDConcessionariaField;
        
        private string concessionariaField;
        
        private string idPracaField;
        
        private string nomePracaField;
        
        private string rodoviaField;
        
        private string kmRodoviaField;
        
        private Estado estadoField;
        
        private string localidadeOrigemField;
        
        private string localidadeDestinoField;
        
        private SituacaoPracaType situacaoPracaPedagioField;
        
        private int ordenacaoPracaField;
        
        private string informativoField;
        
        private PermiteRodocredChipType permiteChipRodocredField;
        
        private SentidoCobrancaType sentidoCobrancaField;
        
        private string iDPracaAuxiliarField;
        
        /// <remarks/>
        public int IDConcessionaria {
            get {
                return this.iDConcessionariaField;
            }
            set {
                this.iDConcessionariaField = value;
            }
        }
        
        /// <remarks/>
        public string Concessionaria {
            get {
                return this.concessionariaField;
            }
            set {
                this.concessionariaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string IdPraca {
            get {
                return this.idPracaField;
            }
            set {
                this.idPracaField = value;
            }
        }
        
        /// <remarks/>
        public string NomePraca {
            get {
                return this.nomePracaField;
            }
            set {
                this.nomePracaField = value;
            }
        }
        
        /// <remarks/>
        public string Rodovia {
            get {
                return this.rodoviaField;
            }
            set {
                this.rodoviaField = value;
            }
        }
        
        /// <remarks/>
        public string KmRodovia {
            get {
                return this.kmRodoviaField;
            }
            set {
                this.kmRodoviaField = value;
            }
        }
        
        /// <remarks/>
        public Estado Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        /// <remarks/>
        public string LocalidadeOrigem {
            get {
                return this.localidadeOrigemField;
            }
            set {
                this.localidadeOrigemField = value;
            }
        }
        
        /// <remarks/>
        public string LocalidadeDestino {
            get {
                return this.localidadeDestinoField;
            }
            set {
                this.localidadeDestinoField = value;
            }
        }
        
        /// <remarks/>
        public SituacaoPracaType SituacaoPracaPedagio {
            get {
                return this.situacaoPracaPedagioField;
            }
            set {
                this.situacaoPracaPedagioField = value;
            }
        }
        
        /// <remarks/>
        public int OrdenacaoPraca {
            get {
                return this.ordenacaoPracaField;
            }
            set {
                this.ordenacaoPracaField = value;
            }
        }
        
        /// <remarks/>
        public string Informativo {
            get {
                return this.informativoField;
            }
            set {
                this.informativoField = value;
            }
        }
        
        /// <remarks/>
        public PermiteRodocredChipType PermiteChipRodocred {
            get {
                return this.permiteChipRodocredField;
            }
            set {
                this.permiteChipRodocredField = value;
            }
        }
        
        /// <remarks/>
        public SentidoCobrancaType SentidoCobranca {
            get {
                return this.sentidoCobrancaField;
            }
            set {
                this.sentidoCobrancaField = value;
            }
        }
        
        /// <remarks/>
        public string IDPracaAuxiliar {
            get {
                return this.iDPracaAuxiliarField;
            }
            set {
                this.iDPracaAuxiliarField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ValoresRealizadosType {
        
        private decimal valorTransacaoFinanceiraField;
        
        private decimal valorServicoField;
        
        /// <remarks/>
        public decimal ValorTransacaoFinanceira {
            get {
                return this.valorTransacaoFinanceiraField;
            }
            set {
                this.valorTransacaoFinanceiraField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorServico {
            get {
                return this.valorServicoField;
            }
            set {
                this.valorServicoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class ValoresAgendadosType {
        
        private decimal valorTransacaoFinanceiraField;
        
        private decimal valorServicoField;
        
        /// <remarks/>
        public decimal ValorTransacaoFinanceira {
            get {
                return this.valorTransacaoFinanceiraField;
            }
            set {
                this.valorTransacaoFinanceiraField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorServico {
            get {
                return this.valorServicoField;
            }
            set {
                this.valorServicoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class DadosAgendamentoConsolidadoType {
        
        private ContaType contaField;
        
        private TipoAgendamentoFinanceiroType tipoAgendamentoFinanceiroField;
        
        private System.DateTime dataAgendamentoField;
        
        private System.DateTime dataProcessamentoField;
        
        private bool dataProcessamentoFieldSpecified;
        
        private ValoresAgendadosType valoresAgendadosField;
        
        private ValoresRealizadosType valoresRealizadosField;
        
        private SituacaoAgendamentoType situacaoAgendamentoFinanceiroField;
        
        /// <remarks/>
        public ContaType Conta {
            get {
                return this.contaField;
            }
            set {
                this.contaField = value;
            }
        }
        
        /// <remarks/>
        public TipoAgendamentoFinanceiroType TipoAgendamentoFinanceiro {
            get {
                return this.tipoAgendamentoFinanceiroField;
            }
            set {
                this.tipoAgendamentoFinanceiroField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataAgendamento {
            get {
                return this.dataAgendamentoField;
            }
            set {
                this.dataAgendamentoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataProcessamento {
            get {
                return this.dataProcessamentoField;
            }
            set {
                this.dataProcessamentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataProcessamentoSpecified {
            get {
                return this.dataProcessamentoFieldSpecified;
            }
            set {
                this.dataProcessamentoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ValoresAgendadosType ValoresAgendados {
            get {
                return this.valoresAgendadosField;
            }
            set {
                this.valoresAgendadosField = value;
            }
        }
        
        /// <remarks/>
        public ValoresRealizadosType ValoresRealizados {
            get {
                return this.valoresRealizadosField;
            }
            set {
                this.valoresRealizadosField = value;
            }
        }
        
        /// <remarks/>
        public SituacaoAgendamentoType SituacaoAgendamentoFinanceiro {
            get {
                return this.situacaoAgendamentoFinanceiroField;
            }
            set {
                this.situacaoAgendamentoFinanceiroField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class DadosAgendamentoDetalhadoType {
        
        private long iDAgendamentoFinanceiroField;
        
        private ContaType contaField;
        
        private TipoAgendamentoFinanceiroType tipoAgendamentoFinanceiroField;
        
        private decimal valorTransacaoFinanceiraField;
        
        private decimal valorServicoField;
        
        private bool valorServicoFieldSpecified;
        
        private System.DateTime dataAgendamentoField;
        
        private System.DateTime dataProcessamentoField;
        
        private bool dataProcessamentoFieldSpecified;
        
        private string numeroViagemField;
        
        private long iDItemAgendamentoFinanceiroField;
        
        private bool iDItemAgendamentoFinanceiroFieldSpecified;
        
        private SituacaoAgendamentoType situacaoAgendamentoFinanceiroField;
        
        private string operacaoFinanceiraField;
        
        /// <remarks/>
        public long IDAgendamentoFinanceiro {
            get {
                return this.iDAgendamentoFinanceiroField;
            }
            set {
                this.iDAgendamentoFinanceiroField = value;
            }
        }
        
        /// <remarks/>
        public ContaType Conta {
            get {
                return this.contaField;
            }
            set {
                this.contaField = value;
            }
        }
        
        /// <remarks/>
        public TipoAgendamentoFinanceiroType TipoAgendamentoFinanceiro {
            get {
                return this.tipoAgendamentoFinanceiroField;
            }
            set {
                this.tipoAgendamentoFinanceiroField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorTransacaoFinanceira {
            get {
                return this.valorTransacaoFinanceiraField;
            }
            set {
                this.valorTransacaoFinanceiraField = value;
            }
        }
        
        /// <remarks/>
        public decimal ValorServico {
            get {
                return this.valorServicoField;
            }
            set {
                this.valorServicoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorServicoSpecified {
            get {
                return this.valorServicoFieldSpecified;
            }
            set {
                this.valorServicoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataAgendamento {
            get {
                return this.dataAgendamentoField;
            }
            set {
                this.dataAgendamentoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataProcessamento {
            get {
                return this.dataProcessamentoField;
            }
            set {
                this.dataProcessamentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataProcessamentoSpecified {
            get {
                return this.dataProcessamentoFieldSpecified;
            }
            set {
                this.dataProcessamentoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string NumeroViagem {
            get {
                return this.numeroViagemField;
            }
            set {
                this.numeroViagemField = value;
            }
        }
        
        /// <remarks/>
        public long IDItemAgendamentoFinanceiro {
            get {
                return this.iDItemAgendamentoFinanceiroField;
            }
            set {
                this.iDItemAgendamentoFinanceiroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDItemAgendamentoFinanceiroSpecified {
            get {
                return this.iDItemAgendamentoFinanceiroFieldSpecified;
            }
            set {
                this.iDItemAgendamentoFinanceiroFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SituacaoAgendamentoType SituacaoAgendamentoFinanceiro {
            get {
                return this.situacaoAgendamentoFinanceiroField;
            }
            set {
                this.situacaoAgendamentoFinanceiroField = value;
            }
        }
        
        /// <remarks/>
        public string OperacaoFinanceira {
            get {
                return this.operacaoFinanceiraField;
            }
            set {
                this.operacaoFinanceiraField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class PeriodoDataType {
        
        private System.DateTime dataInicioField;
        
        private System.DateTime dataFinalField;
        
        /// <remarks/>
        public System.DateTime DataInicio {
            get {
                return this.dataInicioField;
            }
            set {
                this.dataInicioField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DataFinal {
            get {
                return this.dataFinalField;
            }
            set {
                this.dataFinalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class PracaType {
        
        private string idPracaField;
        
        private string nomePracaField;
        
        private string localPracaField;
        
        private string concessionariaField;
        
        private string informativoField;
        
        private bool possuiTarifaEspecialField;
        
        private bool possuiTarifaEspecialFieldSpecified;
        
        private string localidadeOrigemField;
        
        private string localidadeDestinoField;
        
        private string sentidoCobrancaField;
        
        private bool sentidoCobrancaFieldSpecified;
        
        private string iDPracaAuxiliarField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string IdPraca {
            get {
                return this.idPracaField;
            }
            set {
                this.idPracaField = value;
            }
        }
        
        /// <remarks/>
        public string NomePraca {
            get {
                return this.nomePracaField;
            }
            set {
                this.nomePracaField = value;
            }
        }
        
        /// <remarks/>
        public string LocalPraca {
            get {
                return this.localPracaField;
            }
            set {
                this.localPracaField = value;
            }
        }
        
        /// <remarks/>
        public string Concessionaria {
            get {
                return this.concessionariaField;
            }
            set {
                this.concessionariaField = value;
            }
        }
        
        /// <remarks/>
        public string Informativo {
            get {
                return this.informativoField;
            }
            set {
                this.informativoField = value;
            }
        }
        
        /// <remarks/>
        public bool PossuiTarifaEspecial {
            get {
                return this.possuiTarifaEspecialField;
            }
            set {
                this.possuiTarifaEspecialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PossuiTarifaEspecialSpecified {
            get {
                return this.possuiTarifaEspecialFieldSpecified;
            }
            set {
                this.possuiTarifaEspecialFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string LocalidadeOrigem {
            get {
                return this.localidadeOrigemField;
            }
            set {
                this.localidadeOrigemField = value;
            }
        }
        
        /// <remarks/>
        public string LocalidadeDestino {
            get {
                return this.localidadeDestinoField;
            }
            set {
                this.localidadeDestinoField = value;
            }
        }
        
        /// <remarks/>
        public string SentidoCobranca {
            get {
                return this.sentidoCobrancaField;
            }
            set {
                this.sentidoCobrancaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SentidoCobrancaSpecified {
            get {
                return this.sentidoCobrancaFieldSpecified;
            }
            set {
                this.sentidoCobrancaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string IDPracaAuxiliar {
            get {
                return this.iDPracaAuxiliarField;
            }
            set {
                this.iDPracaAuxiliarField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.rodocred.com.br/")]
    public partial class PercentualCentroCustoType {
        
        private string codigoCentroCustoField;
        
        private decimal percentualField;
        
        /// <remarks/>
        public string CodigoCentroCusto {
            get {
                return this.codigoCentroCustoField;
            }
            set {
                this.codigoCentroCustoField = value;
            }
        }
        
        /// <remarks/>
        public decimal Percentual {
            get {
                return this.percentualField;
            }
            set {
                this.percentualField = value;
            }
        }
    }
}
