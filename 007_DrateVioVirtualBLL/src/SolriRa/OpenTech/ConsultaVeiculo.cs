/*
 * Builds the vehicle query for the manager. It holds the plate exactly as given, with the
 * manager's code of Brazil as the country.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.OpenTech
{
    /// <summary>The query of a vehicle's record at OpenTech (sgrConsultaVeic): its plate, of Brazil.</summary>
    public class ConsultaVeiculo : BaseOpenTech
    {
        #region Construtores
        public ConsultaVeiculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.SolriRa.OpenTech.ConsultaVeiculo GerarConsultaVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pVeiculo)
        {
            // The country code is read from the database on every call. It is 0 when the manager
            // has no entry for Brazil.
            return new Types.SolriRa.OpenTech.ConsultaVeiculo { CdPaisOrigem = this.CodigoPaisBrasil(pIdGerenciadoraRisco), NrPlaca = pVeiculo };
        }
        #endregion
    }
}
