/*
 * Appends the messages left by a freight contract's integration, each numbered one past the
 * contract's highest existing return. The only way in is the static Gravar, which builds a
 * short-lived instance on the caller's connection.
 */
using DrateVio.Virtual.OpenAccess;
using PEFEnums = DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The messages a freight contract's integration left (pagamentoeletronicofrete_retorno), numbered within the contract.</summary>
    public class PagamentoEletronicoFrete_Retorno : BaseBLL
    {
        #region Construtores
        /// <summary>
        /// Private, so rows are written only through Gravar.
        /// </summary>
        private PagamentoEletronicoFrete_Retorno(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Gravar
        /// <summary>Stores the message as the contract's next return, with the step that gave it.</summary>
        public static void Gravar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF, PEFEnums.TipoProcessamento pTipoProcessamento, string pMensagem)
        {
            // The aggregate select yields one row even when the contract has no returns, so
            // coalesce starts numbering at 1; with returns 1 to 3 stored, the new one gets 4.
            using (var lRetorno = new PagamentoEletronicoFrete_Retorno(pConexao))
                lRetorno.Executar(
                    @"insert into pagamentoeletronicofrete_retorno (grupo, empresa, sequencia, sequenciaretorno, tipoprocessamento, mensagem, dtinc)
                      select @grupo, @empresa, @sequencia, coalesce(max(sequenciaretorno), 0) + 1, @tipo, @mensagem, now()
                        from pagamentoeletronicofrete_retorno where grupo = @grupo and empresa = @empresa and sequencia = @sequencia",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF),
                    Parametro("tipo", (int)pTipoProcessamento), Parametro("mensagem", pMensagem));
        }
        #endregion
    }
}
