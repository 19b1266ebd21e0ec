namespace DrateVio.Helpers.BLL
{
    /// <summary>Sim/não gravado como inteiro nas colunas de indicador (1 = sim).</summary>
    public enum BOOLEANO
    {
        NAO = 0,
        SIM = 1
    }
}
