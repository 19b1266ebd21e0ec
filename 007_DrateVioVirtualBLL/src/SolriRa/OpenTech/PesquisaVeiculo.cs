using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.OpenTech
{
    /// <summary>The research of a vehicle at OpenTech: the vehicle's code there and the e-mail that gets the answer.</summary>
    public class PesquisaVeiculo : BaseOpenTech
    {
        #region Construtores
        public PesquisaVeiculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.SolriRa.OpenTech.PesquisaVeiculo GerarPesquisaVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pVeiculo, int pCodVeic, string pEmail)
        {
            return new Types.SolriRa.OpenTech.PesquisaVeiculo { CdVeic = pCodVeic.ToString(), EmailRetorno = pEmail };
        }
        #endregion
    }
}
