/*
 * Defines a WCF contract for two operations, its client, and the data contracts they exchange. The
 * caller creates SMPClient, points its endpoint at the service, and calls InsereSMP with a token
 * and an SMPModeloIntegracao. That object nests drivers, vehicles with trackers, and route points
 * with cargo, documents and coordinates. CancelaSMP takes only a year and a number. Each call goes
 * through ClientBase's channel and DataContractSerializer, so element names come from property
 * names and contract namespaces, and renaming a property or moving a class changes the message.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

// Client of Apisul's SMP integration service (WCF, DataContract types), written from the calls of
// Services.SolriRa.Apisul200: a trip's SMP is inserted (InsereSMP) and cancelled (CancelaSMP) with
// the client's token. Apisul200 sets the endpoint's address from the risk manager's configuration
// (LoginWS.URL); the types hold only the members it fills.
namespace DrateVio.Virtual.Services.IntegracaoSMP
{
    /// <summary>
    /// ConfigurationName is the contract name a client endpoint in a config file would reference.
    /// The SMPClient constructor supplies binding and address in code, so no config entry is read.
    /// </summary>
    [ServiceContract(Namespace = "http://tempuri.org/", ConfigurationName = "IntegracaoSMP.ISMP")]
    public interface ISMP
    {
        /// <summary>
        /// Action and ReplyAction travel in the SOAP messages, and the service dispatches on the
        /// Action value, so these strings have to match the service's operation exactly.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ISMP/InsereSMP", ReplyAction = "http://tempuri.org/ISMP/InsereSMPResponse")]
        DrateVio.Virtual.Types.SolriRa.RetornoInsereSMP InsereSMP(int token, SMPModeloIntegracao smp);

        [OperationContract(Action = "http://tempuri.org/ISMP/CancelaSMP", ReplyAction = "http://tempuri.org/ISMP/CancelaSMPResponse")]
        DrateVio.Virtual.Types.SolriRa.RetornoCancelaSMP CancelaSMP(int token, CancelaSMPModeloIntegracao smp);
    }

    /// <summary>
    /// Combines the contract with IClientChannel so that one reference can open, close and time out
    /// a channel.
    /// </summary>
    public interface ISMPChannel : ISMP, IClientChannel
    {
    }

    /// <summary>
    /// ClientBase creates its channel on the first access to Channel and reuses it for later calls
    /// on the same instance.
    /// </summary>
    public class SMPClient : ClientBase<ISMP>, ISMP
    {
        /// <summary>
        /// A client over basic HTTP (HTTPS when the address the caller sets says so); the caller
        /// always sets Endpoint.Address before opening it, so the one given here is never called.
        /// </summary>
        public SMPClient() : base(new BasicHttpBinding(BasicHttpSecurityMode.None) { MaxReceivedMessageSize = int.MaxValue }, new EndpointAddress("http://localhost/SMP.svc"))
        {
        }

        /// <summary>
        /// Forwards to the channel. Service faults and transport errors surface here as WCF
        /// exceptions such as FaultException or CommunicationException.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoInsereSMP InsereSMP(int token, SMPModeloIntegracao smp)
        {
            return base.Channel.InsereSMP(token, smp);
        }

        /// <summary>
        /// Sends only year and number, which is all that CancelaSMPModeloIntegracao holds.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoCancelaSMP CancelaSMP(int token, CancelaSMPModeloIntegracao smp)
        {
            return base.Channel.CancelaSMP(token, smp);
        }
    }

    /// <summary>
    /// No member sets Order, so DataContractSerializer writes members in ordinal alphabetical order
    /// of their names; the properties in each class here are already listed in that order.
    /// </summary>
    [DataContract(Name = "MotoristaModeloIntegracao", Namespace = "http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class MotoristaModeloIntegracao
    {
        [DataMember]
        public int IdMotorista { get; set; }
        [DataMember]
        public short IdTipoDocumento { get; set; }
        [DataMember]
        public short IdTipoMotorista { get; set; }
        [DataMember]
        public string Nome { get; set; }
        [DataMember]
        public string NumeroDocumento { get; set; }
        [DataMember]
        public string Sobrenome { get; set; }
    }

    [DataContract(Name = "RastreadorModeloIntegracao", Namespace = "http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class RastreadorModeloIntegracao
    {
        [DataMember]
        public string EmitenteCNPJ { get; set; }
        [DataMember]
        public bool EquipamentoMovel { get; set; }
        [DataMember]
        public long IdFabricante { get; set; }
        [DataMember]
        public long IdRastreador { get; set; }
        [DataMember]
        public long IdTipoComunicacao { get; set; }
        [DataMember]
        public string Numero { get; set; }
    }

    [DataContract(Name = "SMPModeloIntegracao", Namespace = "http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class SMPModeloIntegracao
    {
        [DataMember]
        public short AnoSMP { get; set; }
        [DataMember]
        public string CNPJEmbarcador { get; set; }
        [DataMember]
        public string CNPJTransportadora { get; set; }
        [DataMember]
        public System.DateTime DataInicioViagem { get; set; }
        [DataMember]
        public string DocumentoControle { get; set; }
        [DataMember]
        public int IdEmitenteEmbarcador { get; set; }
        [DataMember]
        public int IdEmitenteTransportadora { get; set; }
        /// <summary>
        /// A null here is still written, as a nil element, because EmitDefaultValue keeps its
        /// default of true. Non-nullable members such as IdSMP always go out, as 0 when unset.
        /// </summary>
        [DataMember]
        public int? IdRota { get; set; }
        [DataMember]
        public long IdSMP { get; set; }
        [DataMember]
        public short IdTipoOperacao { get; set; }
        [DataMember]
        public string Manifesto { get; set; }
        /// <summary>
        /// Each array is written with one child element per item, named after the item's data
        /// contract, so each driver travels as a MotoristaModeloIntegracao element.
        /// </summary>
        [DataMember]
        public MotoristaModeloIntegracao[] Motoristas { get; set; }
        [DataMember]
        public string NomeRota { get; set; }
        [DataMember]
        public string NomeSolicitante { get; set; }
        [DataMember]
        public int NumeroSMP { get; set; }
        [DataMember]
        public string Observacao { get; set; }
        [DataMember]
        public SMPPontoModeloIntegracao[] Pontos { get; set; }
        [DataMember]
        public RastreadorModeloIntegracao[] Rastreadores { get; set; }
        [DataMember]
        public string Status { get; set; }
        [DataMember]
        public VeiculoModeloIntegracao[] Veiculos { get; set; }
    }

    [DataContract(Name = "SMPPontoCargaModeloIntegracao", Namespace = "http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class SMPPontoCargaModeloIntegracao
    {
        [DataMember]
        public string CNPJRemetente { get; set; }
        [DataMember]
        public string Projeto { get; set; }
        [DataMember]
        public string TipoCarga { get; set; }
        [DataMember]
        public int ValorCarga { get; set; }
    }

    [DataContract(Name = "SMPPontoDocumentoSMPModeloIntegracao", Namespace = "http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class SMPPontoDocumentoSMPModeloIntegracao
    {
        [DataMember]
        public string Documento { get; set; }
        [DataMember]
        public long IdTipoDocumentoSMP { get; set; }
        /// <summary>
        /// This type nests inside itself, and a null list ends the nesting. A cycle in the object
        /// graph makes serialization fail, because these contracts do not preserve references.
        /// </summary>
        [DataMember]
        public SMPPontoDocumentoSMPModeloIntegracao[] ListDocumentoSMP { get; set; }
        [DataMember]
        public decimal Valor { get; set; }
    }

    [DataContract(Name = "SMPPontoModeloIntegracao", Namespace = "http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class SMPPontoModeloIntegracao
    {
        [DataMember]
        public string Apelido { get; set; }
        [DataMember]
        public string CEP { get; set; }
        [DataMember]
        public string CNPJ { get; set; }
        [DataMember]
        public SMPPontoCargaModeloIntegracao[] Cargas { get; set; }
        [DataMember]
        public string Cidade { get; set; }
        [DataMember]
        public int? CodigoIBGECidade { get; set; }
        [DataMember]
        public Coordenada[] Coordenadas { get; set; }
        [DataMember]
        public SMPPontoDocumentoSMPModeloIntegracao[] Documentos { get; set; }
        [DataMember]
        public string Endereco { get; set; }
        [DataMember]
        public string Estado { get; set; }
        [DataMember]
        public long? IdPontoGeografico { get; set; }
        [DataMember]
        public long IdSMPPonto { get; set; }
        [DataMember]
        public byte IdTipoPontoSMP { get; set; }
        [DataMember]
        public string Identificador { get; set; }
        /// <summary>
        /// Unset nullable times go out as nil; set values are written as xsd:dateTime, with offset
        /// information that depends on the DateTime's Kind.
        /// </summary>
        [DataMember]
        public System.DateTime? JanelaFinal { get; set; }
        [DataMember]
        public System.DateTime? JanelaInicial { get; set; }
        [DataMember]
        public string Pais { get; set; }
        [DataMember]
        public System.DateTime? PrevisaoChegada { get; set; }
        [DataMember]
        public int? Raio { get; set; }
        [DataMember]
        public string Telefone { get; set; }
        [DataMember]
        public int? TempoPermanencia { get; set; }
    }

    [DataContract(Name = "VeiculoModeloIntegracao", Namespace = "http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class VeiculoModeloIntegracao
    {
        [DataMember]
        public string ANTT { get; set; }
        [DataMember]
        public short? AnoFabricacao { get; set; }
        [DataMember]
        public short? AnoModelo { get; set; }
        [DataMember]
        public bool Autonomo { get; set; }
        [DataMember]
        public string Chassi { get; set; }
        [DataMember]
        public bool Emblemado { get; set; }
        [DataMember]
        public string EmitenteCNPJ { get; set; }
        [DataMember]
        public string Frota { get; set; }
        [DataMember]
        public short? IdCor { get; set; }
        [DataMember]
        public short? IdPerfil { get; set; }
        [DataMember]
        public long IdTipoClassificacao { get; set; }
        [DataMember]
        public short? IdTipoCombustivel { get; set; }
        [DataMember]
        public byte? IdTipoFaturamento { get; set; }
        [DataMember]
        public long IdVeiculo { get; set; }
        [DataMember]
        public string Marca { get; set; }
        [DataMember]
        public string Modelo { get; set; }
        [DataMember]
        public string Observacao { get; set; }
        [DataMember]
        public string Placa { get; set; }
        [DataMember]
        public RastreadorModeloIntegracao[] Rastreadores { get; set; }
        [DataMember]
        public string Renavam { get; set; }
        [DataMember]
        public string TipoVeiculo { get; set; }
    }

    /// <summary>
    /// Declared in a different namespace from the other contracts here (a .Chamada suffix), so its
    /// elements carry that namespace; making it match the others would change the cancel message.
    /// </summary>
    [DataContract(Name = "CancelaSMPModeloIntegracao", Namespace = "http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo.Chamada")]
    public class CancelaSMPModeloIntegracao
    {
        [DataMember]
        public short AnoSMP { get; set; }
        [DataMember]
        public int NumeroSMP { get; set; }
    }

    /// <summary>
    /// Has no members, so each Coordenada item is written as an empty element, and the Coordenadas
    /// array only carries how many items there are.
    /// </summary>
    [DataContract(Name = "Coordenada", Namespace = "http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public class Coordenada
    {
    }
}
