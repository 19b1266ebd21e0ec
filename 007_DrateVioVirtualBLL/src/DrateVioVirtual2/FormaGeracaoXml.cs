namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>How the XML sent to the authority was produced.</summary>
    public enum FormaGeracaoXml
    {
        /// <summary>By the EDI export (its log tells what failed, LoteExportacaoEdi).</summary>
        ViaRelatorioEDI = 1,
        /// <summary>By the business layer from the stored documents and events.</summary>
        ViaBllGeneratorXml = 2,
        /// <summary>The recipient's manifestation event (MD-e).</summary>
        EventoMDe = 3
    }
}
