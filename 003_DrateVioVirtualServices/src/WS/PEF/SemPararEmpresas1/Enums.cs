/*
 * Maps the coded values of the service's XML messages to enums that XmlSerializer converts by
 * member name, so each member's spelling, case included, is the exact text expected on the wire.
 * Many response types get their own two-member status enum, and several situation, fuel and
 * weight-unit code sets recur under separate names. Each copy therefore belongs only to the
 * message type named in front of it, and values must be converted by name rather than shared. No
 * member sets an explicit number, so numeric values follow declaration order from zero and the
 * first member is each enum's default.
 */
using System.Xml.Serialization;

namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1
{
    /// <summary>
    /// Declared as a named XML type, unlike the anonymous types below, which are each nested inline
    /// in a single parent element.
    /// </summary>
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public enum AlegacaoType
    {
        T,
        C,
        L,
        V,
    }
    /// <summary>
    /// Inserting a member anywhere but at the end shifts the numeric values of the members after
    /// it, while the XML text for each member stays unchanged.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfCodigoTipoRegraAutorizacaoCodigoTipoRegraAutorizacao
    {
        TVM,
        RLP,
        IEO,
        RHO,
        RAB,
    }
    /// <summary>
    /// Has the same five fuel members as the other fuel enums in this namespace, but it is a
    /// distinct type. Moving a value between them needs a by-name conversion, such as Enum.Parse on
    /// the value's ToString().
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacaoCombustivel
    {
        GASOLINA,
        DIESEL,
        BIODIESEL,
        ETANOL,
        GNV,
    }
    /// <summary>
    /// A field of this type that is never assigned holds S, the first member, because S has the
    /// value zero.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfDocumentosViagemDocumentoDocumentoDocumentoRequerido
    {
        S,
        N,
    }
    /// <summary>
    /// Has only two members, unlike the five-member fuel enums. Converting GASOLINA from one of
    /// those into this type by name makes Enum.Parse throw, because no member matches.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfListaViagensViagemViagemRecargaCartaoViagemCombustivelCartaoCaminhoneiro
    {
        DIESEL,
        S10,
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfListaViagensViagemViagemRecargaCartaoViagemCondicaoLiberacao
    {
        LIB,
        DAD,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfListaViagensViagemViagemRecargaCartaoViagemTipoRecargaCartao
    {
        L,
        D,
        N,
    }
    /// <summary>
    /// Uses the same six situation codes as the contract and cancel-response situation enums. Text
    /// matching during deserialization is case-sensitive, so a lowercase code such as abe would not
    /// map to ABE.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfListaViagensViagemViagemSituacaoViagem
    {
        ABE,
        AGE,
        AND,
        CAN,
        ENC,
        PRO,
    }
    /// <summary>
    /// Laid out differently from its neighbours but behaves the same; the blank lines between
    /// members have no effect.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ArrayOfOperacaoViagemOperacaoViagemEventoOperacaoCombustivel {
        
        GASOLINA,
        
        DIESEL,
        
        BIODIESEL,
        
        ETANOL,
        
        GNV,
    }
    /// <summary>
    /// G, KG and TON take the values 0, 1 and 2 in declaration order. The XML carries only the
    /// names, so any numeric storage of these values depends on this order.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfPontoPassagemPontoPassagemUnidadeMedidaPeso
    {
        G,
        KG,
        TON,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfRegistroViagemRetornoRegistroViagemRetornoOperacaoRetornoEventoOperacaoRetornoCombustivel
    {
        GASOLINA,
        DIESEL,
        BIODIESEL,
        ETANOL,
        GNV,
    }
    /// <summary>
    /// Has the same four members as the operation-level situation enum that follows, but it is a
    /// separate type for the event level of the returned record.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfRegistroViagemRetornoRegistroViagemRetornoOperacaoRetornoEventoOperacaoRetornoSituacaoEventoOperacaoViagem
    {
        BLO,
        LIB,
        CAN,
        REG,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfRegistroViagemRetornoRegistroViagemRetornoOperacaoRetornoSituacaoOperacaoViagem
    {
        BLO,
        LIB,
        CAN,
        REG,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfRegistroViagemRetornoRegistroViagemRetornoOperacaoRetornoUnidadeMedidaPeso
    {
        G,
        KG,
        TON,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ArrayOfSituacaoContratoSituacaoContrato
    {
        ABE,
        AGE,
        AND,
        CAN,
        ENC,
        PRO,
    }
    /// <summary>
    /// The first of many SUCESSO/ERRO pairs, one for each response type named in front. Checking a
    /// cancel call's outcome, for example, means comparing against
    /// CancelarViagemResponseRetornoMensagemStatusRetorno.ERRO, not this type.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum AutenticarClienteResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum CNHTypeCNHCategoria
    {
        A,
        B,
        C,
        D,
        E,
        /// <summary>
        /// XmlEnumAttribute maps the empty string to Item. Empty text in the XML deserializes to
        /// Item instead of failing, and Item serializes back as empty text. The default value is
        /// still A, not Item.
        /// </summary>
        [XmlEnumAttribute("")]
        Item,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum CancelarViagemResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    /// <summary>
    /// Cancel responses report the situation with the same six codes as the listing situation enum,
    /// but in a type of their own.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum CancelarViagemResponseSituacaoViagem
    {
        ABE,
        AGE,
        AND,
        CAN,
        ENC,
        PRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum CertificadoViagemResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarAbastecimentosResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarBoletoResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    /// <summary>
    /// ATI, INA and BLO are the only card situations accepted; any other text in a response fails
    /// deserialization.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarCartaoResponseDadosCartaoSituacaoCartao
    {
        ATI,
        INA,
        BLO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarCartaoResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarCentroCustoEmpresaResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarClassificacaoCombustivelResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarClausulasResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    /// <summary>
    /// Request-side enum whose chosen member is sent as F or P. ConsumidoresTypeTipoPessoa holds
    /// the same two codes for a different element and is not interchangeable with this type.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarConsumidorPessoaRequestTipoPessoa
    {
        F,
        P,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarConsumidorPessoaResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarContestacaoAbastecimentoResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarContratoAgregadoResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarEquipamentoResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarEstabelecimentosResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarExtratoConsolidadoResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarExtratoDetalhadoResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarLocalImpressaoResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarLocalidadesResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarRegistroOperacaoResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarRegrasAutorizacaoResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarRotasResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarRotogramaResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarTarifasResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarTransportadorAnttResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    /// <summary>
    /// INATIVO is declared first, so it is the default; a field of this type that is never assigned
    /// reads as INATIVO, not ATIVO.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarTransportadorAnttResponseSituacaoTransportadorANTT
    {
        INATIVO,
        ATIVO,
    }
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsultarViagensResponseRetornoMensagemStatusRetorno
    {
        SUCESSO,
        ERRO,
    }
    /// <summary>
    /// Has the same F and P codes as the request's person-type enum, but as a separate type.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ConsumidoresTypeTipoPessoa
    {
        F,
        P,
    }

    /// <summary>
    /// Member names are mixed case, so the wire text must be exactly Correio, Email, Fax or
    /// Telefone. Text such as EMAIL or email does not match.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ContatoTypeMeioComunicacaoPreferido
    {
        Correio,
        Email,
        Fax,
        Telefone,
    }

    /// <summary>
    /// Has three single-letter codes; C is the default because it is declared first.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ContatoTypeTipoContato
    {
        C,
        E,
        R,
    }

    /// <summary>
    /// This situation code set appears again for the aggregated trip just below, as an unrelated
    /// type with identical members.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ContratoAgregadoTypeSituacaoContrato
    {
        ABE,
        AGE,
        AND,
        CAN,
        ENC,
        PRO,
    }

    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public enum ContratoAgregadoTypeViagemAgregadaSituacaoViagem
    {
        ABE,
        AGE,
        AND,
        CAN,
        ENC,
        PRO,
    }

    /// <summary>
    /// A named type with sixteen members, so FANTASIA has the value 15. Adding a colour before it
    /// shifts that number, but not its XML text.
    /// </summary>
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public enum CorType
    {
        AMARELA,
        AZUL,
        BEGE,
        BRANCA,
        CINZA,
        DOURADO,
        GRENA,
        LARANJA,
        MARRON,
        PRATA,
        PRETA,
        ROSA,
        ROXA,
        VERDE,
        VERMELHA,
        FANTASIA,
    }
    /// <summary>
    /// Named type whose single-letter codes are written and read as-is.
    /// </summary>
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public enum CriadoPorType
    {
        C,
        P,
        T,
    }

    /// <summary>
    /// Six codes with OUT last; a field of this type that is never assigned holds SOL.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum DadosConsumidorTypeEstadoCivil {
        
        SOL,
        
        CAS,
        
        DIV,
        
        SEP,
        
        VIU,
        
        OUT,
    }
    /// <summary>
    /// Only M and F are accepted; any other text fails deserialization.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum DadosConsumidorTypeSexo {
        
        M,
        
        F,
    }

    /// <summary>
    /// Has the same two status codes as the other response status enums, kept as a separate type
    /// for DetalharRota responses.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum DetalharRotaResponseRetornoMensagemStatusRetorno {
        
        SUCESSO,
        
        ERRO,
    }
}
