namespace DrateVio.Virtual.Util.Structs.WebRPT
{
    /// <summary>Um arquivo gerado: nome e conteúdo.</summary>
    public class RetImpList
    {
        #region Propriedades
        public string NomeArquivoGerado { get; set; }
        public byte[] ArquivoGerado { get; set; }
        #endregion
    }
}
