namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>What the authority refused: the whole batch or one of its documents.</summary>
    public enum LocalRejeicao
    {
        Lote = 1,
        Documento = 2
    }
}
