// Generated-style SOAP client of the Target TMS freight service (tmsfrete.v2, BasicHttpBinding_FreteTMSService),
// written from its callers (Services.PEF.Administradoras.Target2): the operations they call and their types.
namespace DrateVio.Virtual.Services.WS.PEF.TARGET2 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="BasicHttpBinding_FreteTMSService", Namespace="http://tempuri.org/")]
    public partial class BasicHttpBinding_FreteTMSService : SoapHttpClientProtocol {

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/CadastrarAtualizarParticipante", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public ParticipanteResponse CadastrarAtualizarParticipante([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] ParticipanteRequest participante) {
            object[] results = this.Invoke("CadastrarAtualizarParticipante", new object[] { auth, participante });
            return ((ParticipanteResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/CadastrarAtualizarMotorista", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public MotoristaResponse CadastrarAtualizarMotorista([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] MotoristaRequest motorista) {
            object[] results = this.Invoke("CadastrarAtualizarMotorista", new object[] { auth, motorista });
            return ((MotoristaResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/CadastrarAtualizarTransportador", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public TransportadorResponse CadastrarAtualizarTransportador([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] TransportadorRequest transportador) {
            object[] results = this.Invoke("CadastrarAtualizarTransportador", new object[] { auth, transportador });
            return ((TransportadorResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/CancelarOperacaoTransporte", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public CancelamentoOperacaoResponse CancelarOperacaoTransporte([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] CancelamentoOperacaoRequest cancelamento) {
            object[] results = this.Invoke("CancelarOperacaoTransporte", new object[] { auth, cancelamento });
            return ((CancelamentoOperacaoResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/CadastrarAtualizarOperacaoTransporte", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public OperacaoTransporteResponse CadastrarAtualizarOperacaoTransporte([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] OperacaoTransporteRequest operacao) {
            object[] results = this.Invoke("CadastrarAtualizarOperacaoTransporte", new object[] { auth, operacao });
            return ((OperacaoTransporteResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/DeclararOperacaoTransporte", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public DeclaracaoOperacaoTransporteResponse DeclararOperacaoTransporte([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] DeclaracaoOperacaoTransporteRequest declaracao) {
            object[] results = this.Invoke("DeclararOperacaoTransporte", new object[] { auth, declaracao });
            return ((DeclaracaoOperacaoTransporteResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/EncerrarOperacaoTransporte", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public EncerramentoOperacaoTransporteResponse EncerrarOperacaoTransporte([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] EncerramentoOperacaoTransporteRequest encerramento) {
            object[] results = this.Invoke("EncerrarOperacaoTransporte", new object[] { auth, encerramento });
            return ((EncerramentoOperacaoTransporteResponse)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/FreteTMSService/PagarParcelaIndividual", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public PagamentoParcelaIndividualResponse PagarParcelaIndividual([XmlElement(IsNullable=true)] AutenticacaoRequest auth, [XmlElement(IsNullable=true)] PagamentoParcelaRequest pagamento) {
            object[] results = this.Invoke("PagarParcelaIndividual", new object[] { auth, pagamento });
            return ((PagamentoParcelaIndividualResponse)(results[0]));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class AutenticacaoRequest {

        [XmlElement(IsNullable=true)]
        public string Usuario { get; set; }

        [XmlElement(IsNullable=true)]
        public string Senha { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ParticipanteRequest {

        [XmlElement(IsNullable=true)]
        public bool? Ativo { get; set; }

        [XmlIgnore()]
        public bool AtivoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string Bairro { get; set; }

        [XmlElement(IsNullable=true)]
        public string CEP { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFCNPJ { get; set; }

        [XmlElement(IsNullable=true)]
        public string Email { get; set; }

        [XmlElement(IsNullable=true)]
        public string Endereco { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdDmTipoPessoa { get; set; }

        [XmlIgnore()]
        public bool IdDmTipoPessoaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdParticipante { get; set; }

        [XmlIgnore()]
        public bool IdParticipanteSpecified { get; set; }

        public int Instrucao { get; set; }

        [XmlIgnore()]
        public bool InstrucaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? MunicipioCodigoIBGE { get; set; }

        [XmlIgnore()]
        public bool MunicipioCodigoIBGESpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string Nome { get; set; }

        [XmlElement(IsNullable=true)]
        public string RazaoSocial { get; set; }

        [XmlElement(IsNullable=true)]
        public string Telefone { get; set; }

        [XmlElement(IsNullable=true)]
        public string TelefoneCelular { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class ParticipanteResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class MotoristaRequest {

        [XmlElement(IsNullable=true)]
        public bool? Ativo { get; set; }

        [XmlIgnore()]
        public bool AtivoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string Bairro { get; set; }

        [XmlElement(IsNullable=true)]
        public string CEP { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPF { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFCNPJTransportador { get; set; }

        [XmlElement(IsNullable=true)]
        public string CodigoAgencia { get; set; }

        [XmlElement(IsNullable=true)]
        public string CodigoBanco { get; set; }

        [XmlElement(IsNullable=true)]
        public int? CodigoIBGEMunicipio { get; set; }

        [XmlIgnore()]
        public bool CodigoIBGEMunicipioSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string ContaCorrente { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataNascimento { get; set; }

        [XmlIgnore()]
        public bool DataNascimentoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string Email { get; set; }

        [XmlElement(IsNullable=true)]
        public string Endereco { get; set; }

        [XmlElement(IsNullable=true)]
        public string EnderecoComplemento { get; set; }

        [XmlElement(IsNullable=true)]
        public string EstadoCivil { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? FlagContaPoupanca { get; set; }

        [XmlIgnore()]
        public bool FlagContaPoupancaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdMotorista { get; set; }

        [XmlIgnore()]
        public bool IdMotoristaSpecified { get; set; }

        public int Instrucao { get; set; }

        [XmlIgnore()]
        public bool InstrucaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string Nacionalidade { get; set; }

        [XmlElement(IsNullable=true)]
        public string Nome { get; set; }

        [XmlElement(IsNullable=true)]
        public string NomeMae { get; set; }

        [XmlElement(IsNullable=true)]
        public string NomePai { get; set; }

        [XmlElement(IsNullable=true)]
        public string NumeroEndereco { get; set; }

        [XmlElement(IsNullable=true)]
        public string NumeroRG { get; set; }

        [XmlElement(IsNullable=true)]
        public string OrgaoEmissorRg { get; set; }

        [XmlElement(IsNullable=true)]
        public string Sexo { get; set; }

        [XmlElement(IsNullable=true)]
        public string Sobrenome { get; set; }

        [XmlElement(IsNullable=true)]
        public string Telefone { get; set; }

        [XmlElement(IsNullable=true)]
        public string TelefoneCelular { get; set; }

        [XmlElement(IsNullable=true)]
        public string VariacaoContaPoupanca { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class MotoristaResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class TransportadorRequest {

        [XmlElement(IsNullable=true)]
        public string Bairro { get; set; }

        [XmlElement(IsNullable=true)]
        public string CEP { get; set; }

        [XmlElement(IsNullable=true)]
        public string CNH { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFCNPJ { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFCNPJContato { get; set; }

        [XmlElement(IsNullable=true)]
        public string CargoContato { get; set; }

        [XmlElement(IsNullable=true)]
        public string CodigoAgencia { get; set; }

        [XmlElement(IsNullable=true)]
        public string CodigoBanco { get; set; }

        [XmlElement(IsNullable=true)]
        public int? CodigoIBGEMunicipio { get; set; }

        [XmlIgnore()]
        public bool CodigoIBGEMunicipioSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string ContaCorrente { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataInscricao { get; set; }

        [XmlIgnore()]
        public bool DataInscricaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataNascimento { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataNascimentoContato { get; set; }

        [XmlIgnore()]
        public bool DataNascimentoContatoSpecified { get; set; }

        [XmlIgnore()]
        public bool DataNascimentoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataValidadeCNH { get; set; }

        [XmlIgnore()]
        public bool DataValidadeCNHSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string DigitoAgencia { get; set; }

        [XmlElement(IsNullable=true)]
        public string DigitoContaCorrente { get; set; }

        [XmlElement(IsNullable=true)]
        public string Email { get; set; }

        [XmlElement(IsNullable=true)]
        public string EmailContato { get; set; }

        [XmlElement(IsNullable=true)]
        public string Endereco { get; set; }

        [XmlElement(IsNullable=true)]
        public string EnderecoComplemento { get; set; }

        [XmlElement(IsNullable=true)]
        public int? EstadoCivil { get; set; }

        [XmlIgnore()]
        public bool EstadoCivilSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? FlagContaPoupanca { get; set; }

        [XmlIgnore()]
        public bool FlagContaPoupancaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdDmAtividadeEconomica { get; set; }

        [XmlIgnore()]
        public bool IdDmAtividadeEconomicaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string IdentificadorEndereco { get; set; }

        [XmlElement(IsNullable=true)]
        public string InscricaoEstadual { get; set; }

        [XmlElement(IsNullable=true)]
        public string InscricaoMunicipal { get; set; }

        public int Instrucao { get; set; }

        [XmlIgnore()]
        public bool InstrucaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string Nacionalidade { get; set; }

        [XmlElement(IsNullable=true)]
        public string Naturalidade { get; set; }

        [XmlElement(IsNullable=true)]
        public string Nome { get; set; }

        [XmlElement(IsNullable=true)]
        public string NomeContato { get; set; }

        [XmlElement(IsNullable=true)]
        public string NomeFantasia { get; set; }

        [XmlElement(IsNullable=true)]
        public string NumeroEndereco { get; set; }

        [XmlElement(IsNullable=true)]
        public string OrgaoEmissorRg { get; set; }

        [XmlElement(IsNullable=true)]
        public string OrgaoEmissorRgContato { get; set; }

        [XmlElement(IsNullable=true)]
        public string RG { get; set; }

        [XmlElement(IsNullable=true)]
        public string RGContato { get; set; }

        [XmlElement(IsNullable=true)]
        public string RNTRC { get; set; }

        [XmlElement(IsNullable=true)]
        public string RazaoSocial { get; set; }

        [XmlElement(IsNullable=true)]
        public string Sexo { get; set; }

        [XmlElement(IsNullable=true)]
        public string Sobrenome { get; set; }

        [XmlElement(IsNullable=true)]
        public long? TelefoneCelular { get; set; }

        [XmlElement(IsNullable=true)]
        public long? TelefoneCelularContato { get; set; }

        [XmlIgnore()]
        public bool TelefoneCelularContatoSpecified { get; set; }

        [XmlIgnore()]
        public bool TelefoneCelularSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public long? TelefoneFixo { get; set; }

        [XmlElement(IsNullable=true)]
        public long? TelefoneFixoContato { get; set; }

        [XmlIgnore()]
        public bool TelefoneFixoContatoSpecified { get; set; }

        [XmlIgnore()]
        public bool TelefoneFixoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string TipoCNH { get; set; }

        [XmlElement(IsNullable=true)]
        public string Usuario { get; set; }

        [XmlElement(IsNullable=true)]
        public int? VariacaoContaPoupanca { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class TransportadorResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CancelamentoOperacaoRequest {

        public int IdOperacao { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string MotivoCancelamento { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class CancelamentoOperacaoResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }

        public int IdCancelamentoOperacaoTransporte { get; set; }

        [XmlElement(IsNullable=true)]
        public string ProtocoloCancelamento { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class OperacaoTransporteRequest {

        [XmlElement(IsNullable=true)]
        public string CPFCNPJContratado { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFCNPJParticipanteConsignatario { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFCNPJParticipanteDestinatario { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFCNPJParticipanteSubcontratante { get; set; }

        [XmlElement(IsNullable=true)]
        public string CPFMotorista { get; set; }

        [XmlElement(IsNullable=true)]
        public int? CategoriaVeiculo { get; set; }

        [XmlIgnore()]
        public bool CategoriaVeiculoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string CodigoCentroDeCusto { get; set; }

        public object DadosQuitacao { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataHoraInicio { get; set; }

        [XmlIgnore()]
        public bool DataHoraInicioSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataHoraTermino { get; set; }

        [XmlIgnore()]
        public bool DataHoraTerminoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? DeduzirImpostos { get; set; }

        [XmlIgnore()]
        public bool DeduzirImpostosSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string DocumentoValePedagio { get; set; }

        [XmlElement(IsNullable=true)]
        public string IdIntegrador { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdRotaModelo { get; set; }

        [XmlIgnore()]
        public bool IdRotaModeloSpecified { get; set; }

        public int Instrucao { get; set; }

        [XmlIgnore()]
        public bool InstrucaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string ItemFinanceiro { get; set; }

        [XmlArray(IsNullable=true)]
        public string[] ListaDestinatariosAdicionais { get; set; }

        [XmlElement(IsNullable=true)]
        public int? ModoCompraValePedagio { get; set; }

        [XmlIgnore()]
        public bool ModoCompraValePedagioSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? MunicipioDestinoCodigoIBGE { get; set; }

        [XmlIgnore()]
        public bool MunicipioDestinoCodigoIBGESpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? MunicipioOrigemCodigoIBGE { get; set; }

        [XmlIgnore()]
        public bool MunicipioOrigemCodigoIBGESpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string NCM { get; set; }

        [XmlElement(IsNullable=true)]
        public string NomeMotorista { get; set; }

        [XmlElement(IsNullable=true)]
        public string NumeroCartaoValePedagio { get; set; }

        [XmlElement(IsNullable=true)]
        public string NumeroLacreTransporteCombustivel { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? ParcelaUnica { get; set; }

        [XmlIgnore()]
        public bool ParcelaUnicaSpecified { get; set; }

        [XmlArray(IsNullable=true)]
        public OperacaoTransporteParcelaRequest[] Parcelas { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? PesoCarga { get; set; }

        [XmlIgnore()]
        public bool PesoCargaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? ProprietarioCarga { get; set; }

        [XmlIgnore()]
        public bool ProprietarioCargaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? QuantidadeTarifasBancarias { get; set; }

        [XmlIgnore()]
        public bool QuantidadeTarifasBancariasSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? Quitacao { get; set; }

        [XmlIgnore()]
        public bool QuitacaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string RNTRCMotorista { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? TarifasBancarias { get; set; }

        [XmlIgnore()]
        public bool TarifasBancariasSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? TipoOperacao { get; set; }

        [XmlIgnore()]
        public bool TipoOperacaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorCombustivel { get; set; }

        [XmlIgnore()]
        public bool ValorCombustivelSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorDescontoAntecipado { get; set; }

        [XmlIgnore()]
        public bool ValorDescontoAntecipadoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorDespesas { get; set; }

        [XmlIgnore()]
        public bool ValorDespesasSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorFrete { get; set; }

        [XmlIgnore()]
        public bool ValorFreteSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorImpostoINSS { get; set; }

        [XmlIgnore()]
        public bool ValorImpostoINSSSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorImpostoIRRF { get; set; }

        [XmlIgnore()]
        public bool ValorImpostoIRRFSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorImpostoIcmsIssqn { get; set; }

        [XmlIgnore()]
        public bool ValorImpostoIcmsIssqnSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorImpostoSestSenat { get; set; }

        [XmlIgnore()]
        public bool ValorImpostoSestSenatSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? ValorPedagio { get; set; }

        [XmlIgnore()]
        public bool ValorPedagioSpecified { get; set; }

        [XmlArray(IsNullable=true)]
        public OperacaoTransporteVeiculoRequest[] Veiculos { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class OperacaoTransporteResponse {

        [XmlElement(IsNullable=true)]
        public string CIOT { get; set; }

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }

        public int IdOperacaoTransporte { get; set; }

        [XmlArray(IsNullable=true)]
        public OperacaoTransporteParcelasResponse[] Parcelas { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class OperacaoTransporteParcelasResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class OperacaoTransporteParcelaRequest {

        [XmlElement(IsNullable=true)]
        public string AgenciaDeposito { get; set; }

        [XmlElement(IsNullable=true)]
        public string CartaoPagamento { get; set; }

        [XmlElement(IsNullable=true)]
        public string CodigoBanco { get; set; }

        [XmlElement(IsNullable=true)]
        public string ContaDeposito { get; set; }

        [XmlElement(IsNullable=true)]
        public System.DateTime? DataVencimento { get; set; }

        [XmlIgnore()]
        public bool DataVencimentoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string DescricaoParcela { get; set; }

        [XmlElement(IsNullable=true)]
        public string DigitoContaDeposito { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? FlagContaPoupanca { get; set; }

        [XmlIgnore()]
        public bool FlagContaPoupancaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? FormaPagamento { get; set; }

        [XmlIgnore()]
        public bool FormaPagamentoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? IdOperacaoTransporteParcela { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteParcelaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string ItemFinanceiroParcela { get; set; }

        [XmlElement(IsNullable=true)]
        public int? NumeroParcela { get; set; }

        [XmlIgnore()]
        public bool NumeroParcelaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? ProcessarAutomaticamente { get; set; }

        [XmlIgnore()]
        public bool ProcessarAutomaticamenteSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? TipoDaParcela { get; set; }

        [XmlIgnore()]
        public bool TipoDaParcelaSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public decimal? Valor { get; set; }

        [XmlIgnore()]
        public bool ValorSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public int? VariacaoContaPoupanca { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class OperacaoTransporteVeiculoRequest {

        [XmlElement(IsNullable=true)]
        public string Placa { get; set; }

        [XmlElement(IsNullable=true)]
        public string RNTRC { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class DeclaracaoOperacaoTransporteRequest {

        public int IdOperacaoTransporte { get; set; }

        [XmlIgnore()]
        public bool IdOperacaoTransporteSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class DeclaracaoOperacaoTransporteResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }

        [XmlElement(IsNullable=true)]
        public string NumeroCIOT { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class EncerramentoOperacaoTransporteRequest {

        public int CodigoOperacao { get; set; }

        [XmlIgnore()]
        public bool CodigoOperacaoSpecified { get; set; }

        [XmlElement(IsNullable=true)]
        public string ObservacaoAvariaContratante { get; set; }

        [XmlElement(IsNullable=true)]
        public bool? Retificacao { get; set; }

        [XmlArray(IsNullable=true)]
        public object[] Viagens { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class EncerramentoOperacaoTransporteResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }

        public int IdEncerramentoOperacaoTransporte { get; set; }

        [XmlElement(IsNullable=true)]
        public string ProtocoloEncerramento { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class PagamentoParcelaRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://tmsfrete.v2.targetmp.com.br")]
    public partial class PagamentoParcelaIndividualResponse {

        [XmlElement(IsNullable=true)]
        public ErroResponse Erro { get; set; }
    }
}
