/*
 * Voiding-reply arguments: the base's sent XML, reply and configuration plus a
 * RetornoProcessamento, null until set, of the same Simples type the document situation reply
 * uses.
 */
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>The reply to a number voiding request.</summary>
    public class ProcessarRetornoInutilizacaoSefazEventArgs : ProcessarRetornoSefazEventArgs
    {
        public ProcessarRetornoInutilizacaoSefazEventArgs(XmlDocument pXmlEnvio, XmlDocument pXmlResposta, Configuracao pConfiguracoes)
            : base(pXmlEnvio, pXmlResposta, pConfiguracoes)
        {
        }

        public Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples RetornoProcessamento { get; set; }
    }
}
