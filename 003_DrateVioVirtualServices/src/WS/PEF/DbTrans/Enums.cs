/*
 * Enums that XmlSerializer converts to and from the service's XML namespace by member name, so
 * each member's spelling, case included, is the exact text sent or expected. Renaming a member
 * changes what goes over the wire.
 */
using System.Xml.Serialization;

namespace DrateVio.Virtual.Services.WS.PEF.DbTrans
{
    /// <summary>
    /// Each code is written as its own name. Reordering members changes only their numeric values,
    /// not the XML text.
    /// </summary>
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public enum TipoTransportadorType
    {
        TAC,
        ETC,
        CTC,
    }
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public enum TipoViagemType
    {
        FRE,
        FRO,
        RDF,
        AGR,
        FRA,
        VLP,
    }
    /// <summary>
    /// AnonymousType makes this an inline type of its parent element in the schema rather than a
    /// named, reusable type.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ValePedagioViagemTypeOperadoraFinanceiraVP
    {
        DBT,
        OUT,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ValePedagioViagemTypePracasTarifaDiferenciadaCondicaoCompraVP
    {
        NOP,
        TDF,
        TNO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum VeiculoTypeTipoTransporteVeiculo
    {
        P,
        T,
    }
}
