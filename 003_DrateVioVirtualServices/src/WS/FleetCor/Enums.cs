// Enumerations of the FleetCor (SemPararCombustivel) proxy that Reference.cs names and the
// generated code lacked. RetornoMensagemTypeStatusRetorno carries the two codes the same
// vendor's services send (SUCESSO, ERRO, as in WS/PEF/SemPararEmpresas1). No line reads a value
// of TipoExcecao or SituacaoPostoGoodCard, so their codes are not known and none is listed.
namespace DrateVio.Virtual.Services.WS.FleetCor {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum RetornoMensagemTypeStatusRetorno {
        SUCESSO,
        ERRO,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum ExcecaoTypeTipoExcecao {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public enum PostoTypeSituacaoPostoGoodCard {
    }
}
