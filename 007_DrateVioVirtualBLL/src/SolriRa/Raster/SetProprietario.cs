/*
 * Builds Raster's owner record for one CPF/CNPJ: the inherited Pessoa helper fills it from the
 * configuration, company and risk manager, and the document is then set on it.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>The record of a vehicle owner (pProprietario, his CPF/CNPJ) at Raster, from the register.</summary>
    public class SetProprietario : BaseRaster
    {
        #region Construtores
        public SetProprietario(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.SetProprietario GerarSetProprietario(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pProprietario)
        {
            GerenciamentoRiscoSelectMotoristaRetorno lPessoa;
            R.SetProprietario lCadastro = Pessoa<R.SetProprietario>(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pProprietario, out lPessoa);
            // Set after Pessoa, so CPFCNPJ holds pProprietario exactly as passed in.
            lCadastro.CPFCNPJ = pProprietario;
            return lCadastro;
        }
        #endregion
    }
}
