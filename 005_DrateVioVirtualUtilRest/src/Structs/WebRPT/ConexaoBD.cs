namespace DrateVio.Virtual.Util.Structs.WebRPT
{
    /// <summary>Banco de onde o relatório RPT lê os dados.</summary>
    public class ConexaoBD
    {
        #region Propriedades
        public string Servidor { get; set; }
        public string Porta { get; set; }
        public string Banco { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
        #endregion
    }
}
