#pragma warning disable 1591

namespace DrateVio.Virtual.Services.WS.SolriRa.BrasilRisk {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class RequisicaoColeta {
        
        private string cnpjClienteField;
        
        private string cnpjTransportadoraField;
        
        private int monitoramentoIdField;
        
        private string ordemDeColetaField;
        
        private int manifestoField;
        
        private System.Nullable<System.DateTime> dataDeSolicitacaoField;
        
        private string destinatarioField;
        
        private string cidadeDestinatarioField;
        
        private string uFDestinatarioField;
        
        private string localDestinoField;
        
        private System.Nullable<System.DateTime> previsaoDeChegadaField;
        
        private System.Nullable<System.DateTime> previsaoDeSaidaField;
        
        private string controleClienteField;
        
        private double distanciaField;
        
        public string CnpjCliente {
            get {
                return this.cnpjClienteField;
            }
            set {
                this.cnpjClienteField = value;
            }
        }
        
        public string CnpjTransportadora {
            get {
                return this.cnpjTransportadoraField;
            }
            set {
                this.cnpjTransportadoraField = value;
            }
        }
        
        public int MonitoramentoId {
            get {
                return this.monitoramentoIdField;
            }
            set {
                this.monitoramentoIdField = value;
            }
        }
        
        public string OrdemDeColeta {
            get {
                return this.ordemDeColetaField;
            }
            set {
                this.ordemDeColetaField = value;
            }
        }
        
        public int Manifesto {
            get {
                return this.manifestoField;
            }
            set {
                this.manifestoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataDeSolicitacao {
            get {
                return this.dataDeSolicitacaoField;
            }
            set {
                this.dataDeSolicitacaoField = value;
            }
        }
        
        public string Destinatario {
            get {
                return this.destinatarioField;
            }
            set {
                this.destinatarioField = value;
            }
        }
        
        public string CidadeDestinatario {
            get {
                return this.cidadeDestinatarioField;
            }
            set {
                this.cidadeDestinatarioField = value;
            }
        }
        
        public string UFDestinatario {
            get {
                return this.uFDestinatarioField;
            }
            set {
                this.uFDestinatarioField = value;
            }
        }
        
        public string LocalDestino {
            get {
                return this.localDestinoField;
            }
            set {
                this.localDestinoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PrevisaoDeChegada {
            get {
                return this.previsaoDeChegadaField;
            }
            set {
                this.previsaoDeChegadaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PrevisaoDeSaida {
            get {
                return this.previsaoDeSaidaField;
            }
            set {
                this.previsaoDeSaidaField = value;
            }
        }
        
        public string ControleCliente {
            get {
                return this.controleClienteField;
            }
            set {
                this.controleClienteField = value;
            }
        }
        
        public double Distancia {
            get {
                return this.distanciaField;
            }
            set {
                this.distanciaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class RequisicaoEntrega {
        
        private int monitoramentoIdField;
        
        private int conhecimentoField;
        
        private int manifestoField;
        
        private decimal valorField;
        
        private double pesoField;
        
        private string ufField;
        
        private string cidadeField;
        
        private string enderecoField;
        
        private string bairroField;
        
        private string cEPField;
        
        private string localField;
        
        private string latitudeField;
        
        private string longitudeField;
        
        private string controleClienteField;
        
        private string ordemField;
        
        private string documento1Field;
        
        private double distanciaField;
        
        private string localDestinoField;
        
        private string nomeClienteField;
        
        private string cNPJField;
        
        private System.Nullable<System.DateTime> previsaoInicioField;
        
        private System.Nullable<System.DateTime> previsaoTerminoField;
        
        public int MonitoramentoId {
            get {
                return this.monitoramentoIdField;
            }
            set {
                this.monitoramentoIdField = value;
            }
        }
        
        public int Conhecimento {
            get {
                return this.conhecimentoField;
            }
            set {
                this.conhecimentoField = value;
            }
        }
        
        public int Manifesto {
            get {
                return this.manifestoField;
            }
            set {
                this.manifestoField = value;
            }
        }
        
        public decimal Valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
            }
        }
        
        public double Peso {
            get {
                return this.pesoField;
            }
            set {
                this.pesoField = value;
            }
        }
        
        public string UF {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
        
        public string Cidade {
            get {
                return this.cidadeField;
            }
            set {
                this.cidadeField = value;
            }
        }
        
        public string Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        
        public string Bairro {
            get {
                return this.bairroField;
            }
            set {
                this.bairroField = value;
            }
        }
        
        public string CEP {
            get {
                return this.cEPField;
            }
            set {
                this.cEPField = value;
            }
        }
        
        public string Local {
            get {
                return this.localField;
            }
            set {
                this.localField = value;
            }
        }
        
        public string Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        public string Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        public string ControleCliente {
            get {
                return this.controleClienteField;
            }
            set {
                this.controleClienteField = value;
            }
        }
        
        public string Ordem {
            get {
                return this.ordemField;
            }
            set {
                this.ordemField = value;
            }
        }
        
        public string Documento1 {
            get {
                return this.documento1Field;
            }
            set {
                this.documento1Field = value;
            }
        }
        
        public double Distancia {
            get {
                return this.distanciaField;
            }
            set {
                this.distanciaField = value;
            }
        }
        
        public string LocalDestino {
            get {
                return this.localDestinoField;
            }
            set {
                this.localDestinoField = value;
            }
        }
        
        public string NomeCliente {
            get {
                return this.nomeClienteField;
            }
            set {
                this.nomeClienteField = value;
            }
        }
        
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PrevisaoInicio {
            get {
                return this.previsaoInicioField;
            }
            set {
                this.previsaoInicioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PrevisaoTermino {
            get {
                return this.previsaoTerminoField;
            }
            set {
                this.previsaoTerminoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class RequisicaoAlterarMonitoramento {
        
        private int monitoramentoIdField;
        
        private AcoesMonitoramento tipoAcaoField;
        
        private System.Nullable<System.DateTime> dataField;
        
        private string usuarioSolicitanteField;
        
        private string controleClienteField;
        
        private string localDeOrigemField;
        
        private string cPFMotoristaField;
        
        private string placaVeiculoField;
        
        private Destino[] destinosField;
        
        public int MonitoramentoId {
            get {
                return this.monitoramentoIdField;
            }
            set {
                this.monitoramentoIdField = value;
            }
        }
        
        public AcoesMonitoramento TipoAcao {
            get {
                return this.tipoAcaoField;
            }
            set {
                this.tipoAcaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        public string UsuarioSolicitante {
            get {
                return this.usuarioSolicitanteField;
            }
            set {
                this.usuarioSolicitanteField = value;
            }
        }
        
        public string ControleCliente {
            get {
                return this.controleClienteField;
            }
            set {
                this.controleClienteField = value;
            }
        }
        
        public string LocalDeOrigem {
            get {
                return this.localDeOrigemField;
            }
            set {
                this.localDeOrigemField = value;
            }
        }
        
        public string CPFMotorista {
            get {
                return this.cPFMotoristaField;
            }
            set {
                this.cPFMotoristaField = value;
            }
        }
        
        public string PlacaVeiculo {
            get {
                return this.placaVeiculoField;
            }
            set {
                this.placaVeiculoField = value;
            }
        }
        
        public Destino[] Destinos {
            get {
                return this.destinosField;
            }
            set {
                this.destinosField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class Destino {
        
        private System.Nullable<double> pesoField;
        
        private System.Nullable<decimal> valorField;
        
        private string documento1Field;
        
        private string documento2Field;
        
        private string documento3Field;
        
        private string serieNFField;
        
        private string conhecimentoField;
        
        private System.Nullable<int> manifestoField;
        
        private System.Nullable<int> ordemField;
        
        private System.Nullable<double> distanciaField;
        
        private System.Nullable<double> tempoDePercursoField;
        
        private string cEPField;
        
        private string ufField;
        
        private string cidadeField;
        
        private string localDestinoField;
        
        private string logradouroField;
        
        private string enderecoField;
        
        private string numeroField;
        
        private string bairroField;
        
        private string nomeClienteField;
        
        private string cNPJField;
        
        private string cPFField;
        
        private string latitudeField;
        
        private string longitudeField;
        
        private System.Nullable<System.DateTime> previsaoDataDeChegadaField;
        
        private System.Nullable<System.DateTime> previsaoDataDeSaidaField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Peso {
            get {
                return this.pesoField;
            }
            set {
                this.pesoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
            }
        }
        
        public string Documento1 {
            get {
                return this.documento1Field;
            }
            set {
                this.documento1Field = value;
            }
        }
        
        public string Documento2 {
            get {
                return this.documento2Field;
            }
            set {
                this.documento2Field = value;
            }
        }
        
        public string Documento3 {
            get {
                return this.documento3Field;
            }
            set {
                this.documento3Field = value;
            }
        }
        
        public string SerieNF {
            get {
                return this.serieNFField;
            }
            set {
                this.serieNFField = value;
            }
        }
        
        public string Conhecimento {
            get {
                return this.conhecimentoField;
            }
            set {
                this.conhecimentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Manifesto {
            get {
                return this.manifestoField;
            }
            set {
                this.manifestoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Ordem {
            get {
                return this.ordemField;
            }
            set {
                this.ordemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Distancia {
            get {
                return this.distanciaField;
            }
            set {
                this.distanciaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> TempoDePercurso {
            get {
                return this.tempoDePercursoField;
            }
            set {
                this.tempoDePercursoField = value;
            }
        }
        
        public string CEP {
            get {
                return this.cEPField;
            }
            set {
                this.cEPField = value;
            }
        }
        
        public string UF {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
        
        public string Cidade {
            get {
                return this.cidadeField;
            }
            set {
                this.cidadeField = value;
            }
        }
        
        public string LocalDestino {
            get {
                return this.localDestinoField;
            }
            set {
                this.localDestinoField = value;
            }
        }
        
        public string Logradouro {
            get {
                return this.logradouroField;
            }
            set {
                this.logradouroField = value;
            }
        }
        
        public string Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        public string Bairro {
            get {
                return this.bairroField;
            }
            set {
                this.bairroField = value;
            }
        }
        
        public string NomeCliente {
            get {
                return this.nomeClienteField;
            }
            set {
                this.nomeClienteField = value;
            }
        }
        
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }
        
        public string CPF {
            get {
                return this.cPFField;
            }
            set {
                this.cPFField = value;
            }
        }
        
        public string Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        public string Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PrevisaoDataDeChegada {
            get {
                return this.previsaoDataDeChegadaField;
            }
            set {
                this.previsaoDataDeChegadaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PrevisaoDataDeSaida {
            get {
                return this.previsaoDataDeSaidaField;
            }
            set {
                this.previsaoDataDeSaidaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class RetornoMonitoramento {
        
        private string erroField;
        
        private string mensagemField;
        
        private bool statusServicoField;
        
        private int monitoramentoIdField;
        
        private string controleClienteField;
        
        private bool preColetaField;
        
        public string Erro {
            get {
                return this.erroField;
            }
            set {
                this.erroField = value;
            }
        }
        
        public string Mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }
        
        public bool StatusServico {
            get {
                return this.statusServicoField;
            }
            set {
                this.statusServicoField = value;
            }
        }
        
        public int MonitoramentoId {
            get {
                return this.monitoramentoIdField;
            }
            set {
                this.monitoramentoIdField = value;
            }
        }
        
        public string ControleCliente {
            get {
                return this.controleClienteField;
            }
            set {
                this.controleClienteField = value;
            }
        }
        
        public bool PreColeta {
            get {
                return this.preColetaField;
            }
            set {
                this.preColetaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class Contigencia {
        
        private string empresaIscaField;
        
        private string idIscaField;
        
        public string EmpresaIsca {
            get {
                return this.empresaIscaField;
            }
            set {
                this.empresaIscaField = value;
            }
        }
        
        public string IdIsca {
            get {
                return this.idIscaField;
            }
            set {
                this.idIscaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class DadosNF {
        
        private int numeroField;
        
        private string serieField;
        
        public int Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        public string Serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class ListaNotasFiscais {
        
        private string depositoOrigemField;
        
        private string depositoDestinoField;
        
        private DadosNF[] notasField;
        
        public string DepositoOrigem {
            get {
                return this.depositoOrigemField;
            }
            set {
                this.depositoOrigemField = value;
            }
        }
        
        public string DepositoDestino {
            get {
                return this.depositoDestinoField;
            }
            set {
                this.depositoDestinoField = value;
            }
        }
        
        public DadosNF[] Notas {
            get {
                return this.notasField;
            }
            set {
                this.notasField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class ItemRota {
        
        private int itemRotaIdField;
        
        private int sequenciaField;
        
        private double quilometragemField;
        
        private double tempoDePercursoField;
        
        private string siglaField;
        
        public int ItemRotaId {
            get {
                return this.itemRotaIdField;
            }
            set {
                this.itemRotaIdField = value;
            }
        }
        
        public int Sequencia {
            get {
                return this.sequenciaField;
            }
            set {
                this.sequenciaField = value;
            }
        }
        
        public double Quilometragem {
            get {
                return this.quilometragemField;
            }
            set {
                this.quilometragemField = value;
            }
        }
        
        public double TempoDePercurso {
            get {
                return this.tempoDePercursoField;
            }
            set {
                this.tempoDePercursoField = value;
            }
        }
        
        public string Sigla {
            get {
                return this.siglaField;
            }
            set {
                this.siglaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class Rota {
        
        private int rotaIdField;
        
        private string descricaoField;
        
        private double totalMinutosField;
        
        private double totalQuilometrosField;
        
        private ItemRota[] itensRotaField;
        
        public int RotaId {
            get {
                return this.rotaIdField;
            }
            set {
                this.rotaIdField = value;
            }
        }
        
        public string Descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }
        
        public double TotalMinutos {
            get {
                return this.totalMinutosField;
            }
            set {
                this.totalMinutosField = value;
            }
        }
        
        public double TotalQuilometros {
            get {
                return this.totalQuilometrosField;
            }
            set {
                this.totalQuilometrosField = value;
            }
        }
        
        public ItemRota[] ItensRota {
            get {
                return this.itensRotaField;
            }
            set {
                this.itensRotaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class Coleta {
        
        private string ordemDeColetaField;
        
        private System.Nullable<int> manifestoField;
        
        private System.Nullable<System.DateTime> dataDeSolicitacaoField;
        
        private string destinatarioField;
        
        private string uFDestinatarioField;
        
        private string cidadeDestinatarioField;
        
        private string cepDestinarioField;
        
        private string bairroDestinatarioField;
        
        private string enderecoDestinatarioField;
        
        private string nomeClienteField;
        
        private string numeroDestinatarioField;
        
        private string cNPJField;
        
        private string cPFField;
        
        private System.Nullable<System.DateTime> previsaoDataDeChegadaField;
        
        private System.Nullable<System.DateTime> previsaoDataDeSaidaField;
        
        private System.Nullable<double> distanciaDoPercursoField;
        
        private System.Nullable<int> destinoIdField;
        
        private string localDestinoField;
        
        public string OrdemDeColeta {
            get {
                return this.ordemDeColetaField;
            }
            set {
                this.ordemDeColetaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Manifesto {
            get {
                return this.manifestoField;
            }
            set {
                this.manifestoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DataDeSolicitacao {
            get {
                return this.dataDeSolicitacaoField;
            }
            set {
                this.dataDeSolicitacaoField = value;
            }
        }
        
        public string Destinatario {
            get {
                return this.destinatarioField;
            }
            set {
                this.destinatarioField = value;
            }
        }
        
        public string UFDestinatario {
            get {
                return this.uFDestinatarioField;
            }
            set {
                this.uFDestinatarioField = value;
            }
        }
        
        public string CidadeDestinatario {
            get {
                return this.cidadeDestinatarioField;
            }
            set {
                this.cidadeDestinatarioField = value;
            }
        }
        
        public string CepDestinario {
            get {
                return this.cepDestinarioField;
            }
            set {
                this.cepDestinarioField = value;
            }
        }
        
        public string BairroDestinatario {
            get {
                return this.bairroDestinatarioField;
            }
            set {
                this.bairroDestinatarioField = value;
            }
        }
        
        public string EnderecoDestinatario {
            get {
                return this.enderecoDestinatarioField;
            }
            set {
                this.enderecoDestinatarioField = value;
            }
        }
        
        public string NomeCliente {
            get {
                return this.nomeClienteField;
            }
            set {
                this.nomeClienteField = value;
            }
        }
        
        public string NumeroDestinatario {
            get {
                return this.numeroDestinatarioField;
            }
            set {
                this.numeroDestinatarioField = value;
            }
        }
        
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }
        
        public string CPF {
            get {
                return this.cPFField;
            }
            set {
                this.cPFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PrevisaoDataDeChegada {
            get {
                return this.previsaoDataDeChegadaField;
            }
            set {
                this.previsaoDataDeChegadaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PrevisaoDataDeSaida {
            get {
                return this.previsaoDataDeSaidaField;
            }
            set {
                this.previsaoDataDeSaidaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> DistanciaDoPercurso {
            get {
                return this.distanciaDoPercursoField;
            }
            set {
                this.distanciaDoPercursoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DestinoId {
            get {
                return this.destinoIdField;
            }
            set {
                this.destinoIdField = value;
            }
        }
        
        public string LocalDestino {
            get {
                return this.localDestinoField;
            }
            set {
                this.localDestinoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org")]
    public partial class RequisicaoMonitoramento {
        
        private string cnpjClienteField;
        
        private string cnpjTransportadoraField;
        
        private string controleClienteField;
        
        private System.Nullable<Gris> tipoGrisField;
        
        private string centroDeCustoField;
        
        private string produtoField;
        
        private string cpfMotoristaField;
        
        private string cpfMotorista2Field;
        
        private string placaVeiculoField;
        
        private string placaCarretaField;
        
        private string nomeOrigemField;
        
        private string enderecoOrigemField;
        
        private string numeroOrigemField;
        
        private string bairroOrigemField;
        
        private string cepOrigemField;
        
        private string cnpjOrigemField;
        
        private string cpfOrigemField;
        
        private string cidadeOrigemField;
        
        private string estadoOrigemField;
        
        private string localOrigemField;
        
        private string pontoCrossDockingField;
        
        private Destino[] destinosField;
        
        private Coleta[] coletasField;
        
        private Rota rotaField;
        
        private ListaNotasFiscais listaNotasFiscaisField;
        
        private System.Nullable<System.DateTime> previsaoInicioField;
        
        private System.Nullable<System.DateTime> previsaoTerminoField;
        
        private string itinerarioField;
        
        private Contigencia[] contingenciasField;
        
        private string observacoesField;
        
        private System.Nullable<double> distanciaTotalPrevistaField;
        
        private string previsaoHorasViagemField;
        
        private bool pedidoLogisticoField;
        
        public string CnpjCliente {
            get {
                return this.cnpjClienteField;
            }
            set {
                this.cnpjClienteField = value;
            }
        }
        
        public string CnpjTransportadora {
            get {
                return this.cnpjTransportadoraField;
            }
            set {
                this.cnpjTransportadoraField = value;
            }
        }
        
        public string ControleCliente {
            get {
                return this.controleClienteField;
            }
            set {
                this.controleClienteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<Gris> TipoGris {
            get {
                return this.tipoGrisField;
            }
            set {
                this.tipoGrisField = value;
            }
        }
        
        public string CentroDeCusto {
            get {
                return this.centroDeCustoField;
            }
            set {
                this.centroDeCustoField = value;
            }
        }
        
        public string Produto {
            get {
                return this.produtoField;
            }
            set {
                this.produtoField = value;
            }
        }
        
        public string CpfMotorista {
            get {
                return this.cpfMotoristaField;
            }
            set {
                this.cpfMotoristaField = value;
            }
        }
        
        public string CpfMotorista2 {
            get {
                return this.cpfMotorista2Field;
            }
            set {
                this.cpfMotorista2Field = value;
            }
        }
        
        public string PlacaVeiculo {
            get {
                return this.placaVeiculoField;
            }
            set {
                this.placaVeiculoField = value;
            }
        }
        
        public string PlacaCarreta {
            get {
                return this.placaCarretaField;
            }
            set {
                this.placaCarretaField = value;
            }
        }
        
        public string NomeOrigem {
            get {
                return this.nomeOrigemField;
            }
            set {
                this.nomeOrigemField = value;
            }
        }
        
        public string EnderecoOrigem {
            get {
                return this.enderecoOrigemField;
            }
            set {
                this.enderecoOrigemField = value;
            }
        }
        
        public string NumeroOrigem {
            get {
                return this.numeroOrigemField;
            }
            set {
                this.numeroOrigemField = value;
            }
        }
        
        public string BairroOrigem {
            get {
                return this.bairroOrigemField;
            }
            set {
                this.bairroOrigemField = value;
            }
        }
        
        public string CepOrigem {
            get {
                return this.cepOrigemField;
            }
            set {
                this.cepOrigemField = value;
            }
        }
        
        public string CnpjOrigem {
            get {
                return this.cnpjOrigemField;
            }
            set {
                this.cnpjOrigemField = value;
            }
        }
        
        public string CpfOrigem {
            get {
                return this.cpfOrigemField;
            }
            set {
                this.cpfOrigemField = value;
            }
        }
        
        public string CidadeOrigem {
            get {
                return this.cidadeOrigemField;
            }
            set {
                this.cidadeOrigemField = value;
            }
        }
        
        public string EstadoOrigem {
            get {
                return this.estadoOrigemField;
            }
            set {
                this.estadoOrigemField = value;
            }
        }
        
        public string LocalOrigem {
            get {
                return this.localOrigemField;
            }
            set {
                this.localOrigemField = value;
            }
        }
        
        public string PontoCrossDocking {
            get {
                return this.pontoCrossDockingField;
            }
            set {
                this.pontoCrossDockingField = value;
            }
        }
        
        public Destino[] Destinos {
            get {
                return this.destinosField;
            }
            set {
                this.destinosField = value;
            }
        }
        
        public Coleta[] Coletas {
            get {
                return this.coletasField;
            }
            set {
                this.coletasField = value;
            }
        }
        
        public Rota Rota {
            get {
                return this.rotaField;
            }
            set {
                this.rotaField = value;
            }
        }
        
        public ListaNotasFiscais ListaNotasFiscais {
            get {
                return this.listaNotasFiscaisField;
            }
            set {
                this.listaNotasFiscaisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PrevisaoInicio {
            get {
                return this.previsaoInicioField;
            }
            set {
                this.previsaoInicioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PrevisaoTermino {
            get {
                return this.previsaoTerminoField;
            }
            set {
                this.previsaoTerminoField = value;
            }
        }
        
        public string Itinerario {
            get {
                return this.itinerarioField;
            }
            set {
                this.itinerarioField = value;
            }
        }
        
        public Contigencia[] Contingencias {
            get {
                return this.contingenciasField;
            }
            set {
                this.contingenciasField = value;
            }
        }
        
        public string Observacoes {
            get {
                return this.observacoesField;
            }
            set {
                this.observacoesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> DistanciaTotalPrevista {
            get {
                return this.distanciaTotalPrevistaField;
            }
            set {
                this.distanciaTotalPrevistaField = value;
            }
        }
        
        public string PrevisaoHorasViagem {
            get {
                return this.previsaoHorasViagemField;
            }
            set {
                this.previsaoHorasViagemField = value;
            }
        }
        
        public bool PedidoLogistico {
            get {
                return this.pedidoLogisticoField;
            }
            set {
                this.pedidoLogisticoField = value;
            }
        }
    }
}

#pragma warning restore 1591
