namespace DrateVio.Virtual.BLL.SolriRa.IntegracaoPlataforma.Interface
{
    /// <summary>The risk manager that a trip goes to through the platform (Services.SolriRa.Plataforma.IntegracaoPlataforma): its name as the platform knows it.</summary>
    public interface IPlataformaGerenciadora
    {
        string nomeGerenciadora { get; }
    }
}
