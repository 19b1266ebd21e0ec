namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>Trata uma rejeição achada no retorno de um lote (ver DocumentoEletronicoRejeicaoEventArgs).</summary>
    public delegate void DocumentoEletronicoRejeicaoEventHandler(object sender, DocumentoEletronicoRejeicaoEventArgs e);
}
