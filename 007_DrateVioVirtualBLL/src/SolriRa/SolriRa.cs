using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa.Enums;

namespace DrateVio.Virtual.BLL.SolriRa
{
    /// <summary>
    /// The risk management requests (gerenciamentorisco) as each risk manager's integration
    /// sees them: what the manager answered to a request.
    /// </summary>
    public partial class SolriRa : BaseBLL
    {
        #region Construtores
        public SolriRa(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Retorno da gerenciadora
        /// <summary>
        /// Writes the manager's answer to the request pSequencia: its situation and, where not
        /// null, the manager's number for it (with its year), the manager's message and return
        /// code. An answer to the pre-request (pPreGerenciamentoRisco) writes the pre-request's
        /// code pCodigoPreGerenciamentoRisco; any other answer leaves that code as it stands.
        /// </summary>
        public static void GravarRetornoGerenciadoraRisco(PelvivioConnection pConexao, long pSequencia, string pNumeroGerenciamentoRisco, int pAnoGerenciamentoRisco, SituacaoEnvioGR pSituacaoEnvioGR,
            string pMensagemRetorno = "", string pCodigoPreGerenciamentoRisco = "", string pCodigoRetornoGerenciadoraRisco = "", bool pPreGerenciamentoRisco = false)
        {
            using (var lSolriRa = new SolriRa(pConexao))
            {
                lSolriRa.Executar(
                    @"update gerenciamentorisco
                         set situacao = @situacao,
                             numerogerenciamentorisco = coalesce(@numero::varchar, numerogerenciamentorisco),
                             anogerenciamentorisco = case when @numero::varchar is null then anogerenciamentorisco else @ano end,
                             mensagemretornogerenciadorarisco = coalesce(@mensagem::varchar, mensagemretornogerenciadorarisco),
                             codigoretornogerenciadorarisco = coalesce(@codigoretorno::varchar, codigoretornogerenciadorarisco),
                             codigopregerenciamentorisco = case when @pre then @codigopre::varchar else codigopregerenciamentorisco end
                       where sequencia = @sequencia",
                    Parametro("situacao", (int)pSituacaoEnvioGR), Parametro("numero", pNumeroGerenciamentoRisco), Parametro("ano", pAnoGerenciamentoRisco),
                    Parametro("mensagem", pMensagemRetorno), Parametro("codigoretorno", pCodigoRetornoGerenciadoraRisco), Parametro("pre", pPreGerenciamentoRisco),
                    Parametro("codigopre", pCodigoPreGerenciamentoRisco), Parametro("sequencia", pSequencia));
            }
        }
        #endregion
    }
}
