/*
 * Carries, besides the sent XML, reply and configuration kept by the base, the document a
 * situation query concerns, fixed by the constructor, and a RetornoProcessamento of the Simples
 * type that stays writable after construction.
 */
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>The reply about one document (situation query).</summary>
    public class ProcessarRetornoDocumentoSefazEventArgs : ProcessarRetornoSefazEventArgs
    {
        public ProcessarRetornoDocumentoSefazEventArgs(Types.DocumentoEletronicoGenerico pDocumentoEletronico, XmlDocument pXmlEnvio, XmlDocument pXmlResposta, Configuracao pConfiguracoes)
            : base(pXmlEnvio, pXmlResposta, pConfiguracoes)
        {
            this.DocumentoEletronico = pDocumentoEletronico;
        }

        public Types.DocumentoEletronicoGenerico DocumentoEletronico { get; private set; }
        public Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples RetornoProcessamento { get; set; }
    }
}
