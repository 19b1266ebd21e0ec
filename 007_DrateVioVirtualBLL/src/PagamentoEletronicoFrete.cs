using System.Collections.Generic;
using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Writes the freight contracts (pagamentoeletronicofrete) as the administrators' integrations update them.</summary>
    public class PagamentoEletronicoFrete : BaseBLL
    {
        #region Construtores
        public PagamentoEletronicoFrete() : base()
        {
        }

        public PagamentoEletronicoFrete(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Select
        /// <summary>Asks Select for a column beyond the default ones.</summary>
        public PagamentoEletronicoFrete AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>Whether the company has the contract.</summary>
        public static bool Exists(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            using (var lContrato = new PagamentoEletronicoFrete(pConexao))
                return lContrato.Select(pGrupo, pEmpresa, pSequenciaPEF).Sequencia != 0;
        }

        /// <summary>The contract; Sequencia 0 when there is none.</summary>
        public Types.PagamentoEletronicoFrete Select(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return new DAL.PagamentoEletronicoFrete(this.Conexao).Select(pGrupo, pEmpresa, pSequenciaPEF);
        }
        #endregion

        #region Update
        /// <summary>Writes every field of the contract to its row (grupo, empresa, sequencia).</summary>
        public int Update(Types.PagamentoEletronicoFrete pPagamentoEletronicoFrete)
        {
            return this.Atualizar("pagamentoeletronicofrete", pPagamentoEletronicoFrete, "grupo", "empresa", "sequencia");
        }
        #endregion

        #region SelectFncPEFProcConciliacaoFinanceira
        /// <summary>Hands one reconciliation record (JSON) of the administrator to the database, which keeps it for the company.</summary>
        public Types.PEF.FncPEFProcConciliacaoFinanceira SelectFncPEFProcConciliacaoFinanceira(int pUsuario, int pGrupo, int pEmpresa, int pAdministradoraPEF, string pJson)
        {
            return this.ConsultarUm<Types.PEF.FncPEFProcConciliacaoFinanceira>(
                "select erro, mensagem from fnc_pef_proc_conciliacao_financeira(@usuario, @grupo, @empresa, @administradora, @json)",
                Parametro("usuario", pUsuario), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("administradora", pAdministradoraPEF), Parametro("json", pJson));
        }
        #endregion

        #region SelectPEFObservacoesCredenciado
        /// <summary>
        /// The notes to the accredited party (e-frete's ObservacoesAoCredenciado) recorded for the
        /// contract, in their order (fnc_pef_select_observacoes_credenciado); a contract that does not
        /// exist gives one row with Erro set.
        /// </summary>
        public List<Types.PEF.PEFSelectObservacoesCredenciado> SelectPEFObservacoesCredenciado(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return this.Consultar<Types.PEF.PEFSelectObservacoesCredenciado>(
                "select erro, conteudo from fnc_pef_select_observacoes_credenciado(@grupo, @empresa, @sequencia)",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF));
        }
        #endregion

        #region CancelarIxlaNor
        /// <summary>
        /// Records in the system a cancellation the administrator accepted: the contract's situation
        /// at the administrator, the reason, the protocol, its internal situation and the state of its
        /// sending; pSituacaoAdministradora replaces the administrator's status text when given.
        /// </summary>
        public int CancelarIxlaNor(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF, int pSituacaoPEF, string pMotivoCancelamento,
            string pNumeroProtocoloCancelamento, int pSituacaoInterno, string pSituacaoAdministradora, int pSituacaoEnvio)
        {
            using (var lContrato = new PagamentoEletronicoFrete(pConexao))
                return lContrato.Executar(
                    @"update pagamentoeletronicofrete set situacaopef = @situacaopef, motivocancelamento = @motivo, numeroprotocolocancelamento = @protocolo,
                             situacaointerno = @interno, situacaoadministradora = coalesce(nullif(@administradora, ''), situacaoadministradora),
                             situacaoenvio = @envio, dtcancelamento = coalesce(dtcancelamento, now())
                       where grupo = @grupo and empresa = @empresa and sequencia = @sequencia",
                    Parametro("situacaopef", pSituacaoPEF), Parametro("motivo", pMotivoCancelamento), Parametro("protocolo", pNumeroProtocoloCancelamento),
                    Parametro("interno", pSituacaoInterno), Parametro("administradora", pSituacaoAdministradora), Parametro("envio", pSituacaoEnvio),
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF));
        }
        #endregion

        #region Impressão automática
        /// <summary>The documents of the unit issued from pApartirDe on that wait for their automatic print (pagamentoeletronicofreteimpressaautomatica 1).</summary>
        public IList<Types.PagamentoEletronicoFrete> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            this.Conexao = pConexao;
            return this.Consultar<Types.PagamentoEletronicoFrete>("select * from pagamentoeletronicofrete where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade " +
                "and dtemissao >= @apartirde and pagamentoeletronicofreteimpressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("apartirde", pApartirDe));
        }

        /// <summary>Moves the document from the automatic print state 1 (waiting) to 2 (printed); any other state is kept.</summary>
        public void marcaComoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequencia)
        {
            this.Conexao = pConexao;
            this.Executar("update pagamentoeletronicofrete set pagamentoeletronicofreteimpressaautomatica = 2 where grupo = @grupo and empresa = @empresa and sequencia = @sequencia and pagamentoeletronicofreteimpressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequencia));
        }
        #endregion
    }
}
