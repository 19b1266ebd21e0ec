/*
 * Carries a vehicle for the SMP service: its registration, make, model, classification ids and the
 * trackers fitted to it. Each number, year and yes/no value goes out only when its ...Specified
 * partner is true, while a null string or a null Rastreadores array is left out.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul200 {
    
    
    // A data type of the Apisul SMP service that its other types name and the folder lacked,
    // written from its callers: only the elements a caller fills, each optional value with the
    // ...Specified flag that tells the serializer to send it.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/ApisulLog.Integracao.Modelo")]
    public partial class VeiculoModeloIntegracao : BaseModeloIntegracao {
        
        public string ANTT { get; set; }
        
        /// <summary>
        /// If AnoFabricacaoSpecified is true and AnoFabricacao is left null, the nullable value is
        /// written as an element flagged xsi:nil rather than omitted. AnoModelo and the nullable
        /// ids behave the same way.
        /// </summary>
        public short? AnoFabricacao { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnoFabricacaoSpecified { get; set; }
        
        public short? AnoModelo { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnoModeloSpecified { get; set; }
        
        /// <summary>
        /// Autonomo and Emblemado are plain bools, so once the flag is set an unassigned one is
        /// sent as false. Only clearing the flag keeps it out of the request.
        /// </summary>
        public bool Autonomo { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutonomoSpecified { get; set; }
        
        public string Chassi { get; set; }
        
        public bool Emblemado { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmblemadoSpecified { get; set; }
        
        public string EmitenteCNPJ { get; set; }
        
        public string Frota { get; set; }
        
        public short? IdCor { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdCorSpecified { get; set; }
        
        public short? IdPerfil { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdPerfilSpecified { get; set; }
        
        public long IdTipoClassificacao { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTipoClassificacaoSpecified { get; set; }
        
        public short? IdTipoCombustivel { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTipoCombustivelSpecified { get; set; }
        
        /// <summary>
        /// This is a nullable byte, so only codes 0 to 255 fit in IdTipoFaturamento. Larger ids
        /// would need a wider type.
        /// </summary>
        public byte? IdTipoFaturamento { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdTipoFaturamentoSpecified { get; set; }
        
        /// <summary>
        /// IdVeiculo and IdTipoClassificacao are plain longs. If the flag is set and no value was
        /// assigned, they go out as 0.
        /// </summary>
        public long IdVeiculo { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdVeiculoSpecified { get; set; }
        
        public string Marca { get; set; }
        
        public string Modelo { get; set; }
        
        public string Observacao { get; set; }
        
        public string Placa { get; set; }
        
        /// <summary>
        /// Each tracker becomes a RastreadorModeloIntegracao element inside Rastreadores. An empty
        /// array gives an empty wrapper, while null leaves the element out entirely.
        /// </summary>
        public RastreadorModeloIntegracao[] Rastreadores { get; set; }
        
        public string Renavam { get; set; }
        
        public string TipoVeiculo { get; set; }
    }
}
