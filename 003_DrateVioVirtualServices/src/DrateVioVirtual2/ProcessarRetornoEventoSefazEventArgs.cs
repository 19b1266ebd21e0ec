/*
 * Event-reply arguments that add nothing fixed at construction: Propriedades and
 * RetornoProcessamento both start null and are filled through their public setters.
 */
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>The reply to an event (cancellation, correction...), with what was sent (Propriedades).</summary>
    public class ProcessarRetornoEventoSefazEventArgs : ProcessarRetornoSefazEventArgs
    {
        public ProcessarRetornoEventoSefazEventArgs(XmlDocument pXmlEnvio, XmlDocument pXmlResposta, Configuracao pConfiguracoes)
            : base(pXmlEnvio, pXmlResposta, pConfiguracoes)
        {
        }

        public Types.DrateVioVirtual2.ArgumentContainter Propriedades { get; set; }
        /// <summary>
        /// The full RetornoDrateVioVirtual2 type, not the Simples one used by the document and
        /// voiding replies.
        /// </summary>
        public Types.DrateVioVirtual2.RetornoDrateVioVirtual2 RetornoProcessamento { get; set; }
    }
}
