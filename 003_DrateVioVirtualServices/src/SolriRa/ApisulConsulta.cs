using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.Services.SolriRa
{
    /// <summary>
    /// Apisul's codes of our places for its layout 1.00 service: a city's code from the list of
    /// cities imported from the manager whose configuration holds the login's client code.
    /// </summary>
    public static class ApisulConsulta
    {
        #region Métodos Públicos
        /// <summary>Apisul's code of the city; null when the city is not in the imported list.</summary>
        public static string BuscaCodigoCidadeWS(LoginWS pLoginWS, string pPais, string pUf, string pCidade)
        {
            return BLL.GerenciadoraRisco_Cidade.SelectCodigoCidade(BLL.Generico.DefaultConnection, pLoginWS.CodigoCliente, pUf, pCidade);
        }
        #endregion
    }
}
