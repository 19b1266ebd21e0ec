namespace DrateVio.Helpers.BLL
{
    /// <summary>Ativo/inativo gravado como inteiro nas colunas de situação (1 = ativo).</summary>
    public enum Situacao
    {
        Ativo = 1
    }
}
