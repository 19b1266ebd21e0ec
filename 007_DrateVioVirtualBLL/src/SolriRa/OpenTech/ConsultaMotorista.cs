/*
 * Builds the driver query for the manager. It holds the CPF exactly as given, with the manager's
 * code of Brazil as the country.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.OpenTech
{
    /// <summary>The query of a driver's record at OpenTech (sgrConsultaPF): the driver's CPF, of Brazil.</summary>
    public class ConsultaMotorista : BaseOpenTech
    {
        #region Construtores
        public ConsultaMotorista(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.SolriRa.OpenTech.ConsultaMotorista GerarConsultaMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pMotorista)
        {
            // The country code is read from the database on every call. It is 0 when the manager
            // has no entry for Brazil.
            return new Types.SolriRa.OpenTech.ConsultaMotorista { CdPaisOrigem = this.CodigoPaisBrasil(pIdGerenciadoraRisco), NrDocumento = pMotorista };
        }
        #endregion
    }
}
