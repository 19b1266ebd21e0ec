namespace DrateVio.Virtual.Util.Structs.WebRPT
{
    /// <summary>Parâmetro do relatório: nome e valor em texto.</summary>
    public class Param
    {
        #region Propriedades
        public string Nome { get; set; }
        public string Value { get; set; }
        #endregion
    }
}
