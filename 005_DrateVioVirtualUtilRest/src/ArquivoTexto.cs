namespace DrateVio.Virtual.Util
{
    /// <summary>Um arquivo de texto em memória: nome e conteúdo.</summary>
    public class ArquivoTexto
    {
        #region Propriedades
        public string Nome { get; set; }
        public string Conteudo { get; set; }
        #endregion
    }
}
