namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>Onde o SEFAZ rejeitou: o lote inteiro ou um documento dele.</summary>
    public enum LocalRejeicao
    {
        Lote = 1,
        Documento = 2
    }
}
