/*
 * Each call copies CredenciaisValue into the request as a Credenciais SOAP header, wraps its one
 * argument in an element named after the operation, and returns the first entry of Invoke's
 * results cast to the reply type. The header property is the only state the four calls share, so
 * it has to be filled before the first call. Motorista and Veiculo below have no ...Specified
 * partners, so each of their value-typed fields is written on every request.
 */
using System;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

// Client of BrasilRisk's profile analysis service (AnalisePerfil), written from the calls of
// Services.SolriRa.BrasilRisk: it looks drivers and vehicles up (ConsultarMotorista,
// ConsultarVeiculo) and registers them (CadastrarMotorista, CadastrarVeiculo), with the
// client's credentials in the Credenciais header. BrasilRisk sets Url from the risk manager's
// configuration (LoginWS.URLComplementar).
namespace DrateVio.Virtual.Services.WS.SolriRa.BrasilRisk.AnalisePerfil {
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public class Service : SoapHttpClientProtocol {
        
        /// <summary>
        /// The SoapHeader attributes below read this on every call, so a single Credenciais object
        /// serves all four operations.
        /// </summary>
        public Credenciais CredenciaisValue { get; set; }
        
        [SoapHeaderAttribute("CredenciaisValue")]
        [SoapDocumentMethodAttribute("http://tempuri.org/ConsultarMotorista", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RetornoConsulta ConsultarMotorista(string cpf) {
            // This lookup takes the CPF as a string, so leading zeros are kept as given.
            // Motorista.CPF, by contrast, is a double.
            object[] results = this.Invoke("ConsultarMotorista", new object[] { cpf });
            return ((RetornoConsulta)(results[0]));
        }
        
        [SoapHeaderAttribute("CredenciaisValue")]
        [SoapDocumentMethodAttribute("http://tempuri.org/CadastrarMotorista", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RetornoCadastro CadastrarMotorista(Motorista motorista) {
            object[] results = this.Invoke("CadastrarMotorista", new object[] { motorista });
            return ((RetornoCadastro)(results[0]));
        }
        
        [SoapHeaderAttribute("CredenciaisValue")]
        [SoapDocumentMethodAttribute("http://tempuri.org/ConsultarVeiculo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RetornoConsulta ConsultarVeiculo(string placa) {
            object[] results = this.Invoke("ConsultarVeiculo", new object[] { placa });
            return ((RetornoConsulta)(results[0]));
        }
        
        [SoapHeaderAttribute("CredenciaisValue")]
        [SoapDocumentMethodAttribute("http://tempuri.org/CadastrarVeiculo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RetornoCadastro CadastrarVeiculo(Veiculo veiculo) {
            object[] results = this.Invoke("CadastrarVeiculo", new object[] { veiculo });
            return ((RetornoCadastro)(results[0]));
        }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public class Credenciais : SoapHeader {
        public string Usuario { get; set; }
        public string Senha { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class RetornoConsulta {
        /// <summary>
        /// Status is a plain bool, so a reply without that element reads as false.
        /// </summary>
        public bool Status { get; set; }
        public string Mensagem { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class RetornoCadastro {
        /// <summary>
        /// Status is read by member name, and StatusPesquisa names only ErroValidacao. A reply
        /// lacking the element leaves Status at its default, which is that same member.
        /// </summary>
        public StatusPesquisa Status { get; set; }
        public string Mensagem { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum StatusPesquisa {
        ErroValidacao,
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum TipoProprietario {
        /// <summary>
        /// Written by name, so a Veiculo sends the text Fisica or Juridica.
        /// </summary>
        Fisica,
        Juridica,
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Motorista {
        public string Funcao { get; set; }
        public string Perfil { get; set; }
        /// <summary>
        /// The DateTime fields here have no nullable or flag form, so each is always sent. One left
        /// unset goes out as 0001-01-01T00:00:00.
        /// </summary>
        public DateTime DataCriacao { get; set; }
        public string Nome { get; set; }
        /// <summary>
        /// CPF and CNHRegistro are doubles, so they are written as numbers and lose leading zeros:
        /// a CPF of 01234567890 is sent as 1234567890.
        /// </summary>
        public double CPF { get; set; }
        public string RG { get; set; }
        public string OrgaoExp { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataNascimento { get; set; }
        public string NomePai { get; set; }
        public string NomeMae { get; set; }
        public string Endereco { get; set; }
        /// <summary>
        /// Numero is an int and always sent, as 0 when unset. Endereco and the other strings are
        /// omitted when null.
        /// </summary>
        public int Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
        public string Celular { get; set; }
        public double CNHRegistro { get; set; }
        public string CNHEmissao { get; set; }
        public string CNHCategoria { get; set; }
        public DateTime CNHValidade { get; set; }
        public string CNHUf { get; set; }
        public string CnpjEmpresaDeVinculo { get; set; }
        public string CidadeOrigem { get; set; }
        public string EstadoOrigem { get; set; }
    }
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Veiculo {
        public string Placa { get; set; }
        /// <summary>
        /// Renavam and ProprietarioCNPJ_CPF are also doubles, written as numbers without leading
        /// zeros. RenavamCarreta is a string and keeps its text exactly as given.
        /// </summary>
        public double Renavam { get; set; }
        public string Chassi { get; set; }
        /// <summary>
        /// AnoFabricacao is the only nullable field in Veiculo; a null value is written as an
        /// element flagged xsi:nil instead of being dropped.
        /// </summary>
        public int? AnoFabricacao { get; set; }
        public string Marca { get; set; }
        public string Modelo { get; set; }
        public string Cor { get; set; }
        public string StatusEquipamentoRastreamento { get; set; }
        public string NumeroTerminal { get; set; }
        public string TipoCarreta { get; set; }
        public string PlacaCarreta { get; set; }
        public string RenavamCarreta { get; set; }
        /// <summary>
        /// This enum is a value type, so it is always sent. An unset TipoProprietario defaults to
        /// its first member, Fisica.
        /// </summary>
        public TipoProprietario TipoProprietario { get; set; }
        public string ProprietarioNome { get; set; }
        public double ProprietarioCNPJ_CPF { get; set; }
        public string ProprietarioIE_RG { get; set; }
        public string TipoVeiculo { get; set; }
        public string ProprietarioRG_UF { get; set; }
        /// <summary>
        /// Like the Motorista dates, ProprietarioDataNascimento is sent as 0001-01-01T00:00:00 when
        /// left unset.
        /// </summary>
        public DateTime ProprietarioDataNascimento { get; set; }
        public string ProprietarioNomeMae { get; set; }
        public string TecnologiaRastreamento { get; set; }
        public string CnpjEmpresaDeVinculo { get; set; }
        public string CidadeOrigem { get; set; }
        public string EstadoOrigem { get; set; }
    }
}
