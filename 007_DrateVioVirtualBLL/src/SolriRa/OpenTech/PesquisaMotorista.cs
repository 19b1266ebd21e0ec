using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.OpenTech
{
    /// <summary>The research of a driver at OpenTech: the person's code there and the e-mail that gets the answer.</summary>
    public class PesquisaMotorista : BaseOpenTech
    {
        #region Construtores
        public PesquisaMotorista(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.SolriRa.OpenTech.PesquisaMotorista GerarPesquisaMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pMotorista, int pCodPF, string pEmail)
        {
            return new Types.SolriRa.OpenTech.PesquisaMotorista { CdPessoa = pCodPF.ToString(), EmailRetorno = pEmail };
        }
        #endregion
    }
}
