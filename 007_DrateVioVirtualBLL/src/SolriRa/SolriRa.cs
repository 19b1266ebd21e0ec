using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.SolriRa.Enums;
using Enums = DrateVio.Virtual.Types.Enums;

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
        #region Solicitação
        /// <summary>The request pSequenciaGR with the keys of its origin document, its situation, its manager and the layout of the company's configuration; a new DUVResumido (SequenciaGR 0) when there is none.</summary>
        public DUVResumido CarregarGerenciamentoRisco(long pSequenciaGR)
        {
            return this.ConsultarUm<DUVResumido>(
                @"select g.sequencia as sequenciagr, coalesce(g.situacao, 0) as situacaoenviogr, coalesce(g.tipodocumentoorigem, 0) as tipodocumento,
                         coalesce(g.grupodocumentoorigem, 0) as grupo, coalesce(g.empresadocumentoorigem, 0) as empresa, coalesce(g.filialdocumentoorigem, 0) as filial,
                         coalesce(g.unidadedocumentoorigem, 0) as unidade, coalesce(g.diferenciadornumerodocumentoorigem, 0) as diferenciadornumero,
                         coalesce(g.seriedocumentoorigem, 0) as serie, coalesce(g.numerosequenciadocumentoorigem, 0) as numerosequencia,
                         coalesce(g.idgerenciadorarisco, 0) as gerenciadorarisco, coalesce(c.versaolayout, 0) as versaolayout
                    from gerenciamentorisco g
                    left join gerenciadorarisco_configuracao c on c.grupo = g.grupodocumentoorigem and c.empresa = g.empresadocumentoorigem and c.idgerenciadorarisco = g.idgerenciadorarisco
                   where g.sequencia = @sequencia", Parametro("sequencia", pSequenciaGR));
        }
        #endregion

        #region Configuração
        /// <summary>The configuration of the risk manager of the request pSequenciaGR; null when there is no such request or configuration.</summary>
        public static Configuracao ObterConfiguracao(PelvivioConnection pConexao, long pSequenciaGR)
        {
            GerenciamentoRiscoSelectRetorno lGR = new GerenciamentoRisco(pConexao).SelectGerenciamentoRisco(pSequenciaGR);
            return lGR.Erro ? null : ObterConfiguracao(pConexao, lGR.GrupoDocumentoOrigem, lGR.EmpresaDocumentoOrigem, lGR.IdGerenciadoraRisco);
        }

        /// <summary>The configuration of the risk manager of the last request made for the document; null when it has none.</summary>
        public static Configuracao ObterConfiguracao(PelvivioConnection pConexao, Enums.TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumeroSequencia)
        {
            using (var lSolriRa = new SolriRa(pConexao))
            {
                object lSequencia = lSolriRa.Escalar(
                    @"select max(sequencia) from gerenciamentorisco
                       where tipodocumentoorigem = @tipo and grupodocumentoorigem = @grupo and empresadocumentoorigem = @empresa and filialdocumentoorigem = @filial
                         and unidadedocumentoorigem = @unidade and diferenciadornumerodocumentoorigem = @diferenciador and seriedocumentoorigem = @serie
                         and numerosequenciadocumentoorigem = @numero",
                    Parametro("tipo", (int)pTipoDocumento), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                    Parametro("diferenciador", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumeroSequencia));
                return lSequencia is long ? ObterConfiguracao(pConexao, (long)lSequencia) : null;
            }
        }

        /// <summary>
        /// The company's configuration of the risk manager pIdGerenciadoraRisco: its options, and
        /// the login to its web service with the address of the configured environment, the manager
        /// as its id (GerenciadoraRisco); null when the company has none.
        /// </summary>
        public static Configuracao ObterConfiguracao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco)
        {
            Types.GerenciadoraRisco_Configuracao lLogin = new DAL.GerenciadoraRisco_Configuracao(pConexao).Select(pGrupo, pEmpresa, pIdGerenciadoraRisco);
            if (lLogin.id == 0)
                return null;
            using (var lSolriRa = new SolriRa(pConexao))
            {
                var lChave = new[] { Parametro("id", lLogin.id) };
                Configuracao lConfiguracao = lSolriRa.ConsultarUm<Configuracao>("select * from gerenciadorarisco_configuracao where id = @id", lChave);
                Configuracao_LoginWS lLoginWS = lSolriRa.ConsultarUm<Configuracao_LoginWS>(
                    "select codigocliente, token, urlintegracaorota, dominio, urlcomplementar, codigoclienteopentech, codigopasopentech from gerenciadorarisco_configuracao where id = @id",
                    Parametro("id", lLogin.id));
                Types.GerenciadoraRisco_URLWebService lURL = new DAL.GerenciadoraRisco_URLWebService(pConexao).SelectByGerenciadoraRisco(pIdGerenciadoraRisco);
                lLoginWS.IdConfigGerenciadoraRisco = lLogin.id;
                lLoginWS.Usuario = lLogin.UsuarioGerenciadoraRisco;
                lLoginWS.Senha = lLogin.SenhaGerenciadoraRisco;
                lLoginWS.ChaveOpenTech = lLogin.ChaveAcessoopentech;
                lLoginWS.URL = lConfiguracao.AmbienteIntegracao == Enums.Ambiente.Homologacao ? lURL.URLHomologacao : lURL.URLProducao;
                lConfiguracao.LoginWS = lLoginWS;
                lConfiguracao.GerenciadoraRisco = (GerenciadoraRisco)pIdGerenciadoraRisco;
                return lConfiguracao;
            }
        }
        #endregion
    }
}
