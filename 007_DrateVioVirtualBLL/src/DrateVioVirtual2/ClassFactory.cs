using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>The generators of the XML sent to the authorities, for the loaded configuration's document type.</summary>
    public static class ClassFactory
    {
        /// <summary>The generator of a batch's sending XML (enviNFe, enviCTe, enviMDFe).</summary>
        public static GeradorXmlLote GetXmlLoteInterface(PelvivioConnection pConexao, Services.DrateVioVirtual2.Configuracao pConfiguracao)
        {
            return new GeradorXmlLote(pConexao, pConfiguracao);
        }

        /// <summary>The generator of a registered event's sending XML.</summary>
        public static GeradorXmlEvento GetXmlEventoInterface(PelvivioConnection pConexao, Services.DrateVioVirtual2.Configuracao pConfiguracao)
        {
            return new GeradorXmlEvento(pConexao, pConfiguracao);
        }
    }
}
