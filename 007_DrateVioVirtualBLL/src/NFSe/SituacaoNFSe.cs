/*
 * Moves a service invoice's situacaonfse as the integrator answers, through static calls only.
 * Each public method passes its SituacaoArquivo value to Gravar, which updates the row matched by
 * the seven-part key and throws when the update returns 0. Autorizado also writes the integrator's
 * returned values in a second update, where each null argument keeps the stored column through
 * coalesce. Each call creates and disposes its own instance on the caller's connection, so no
 * state is kept between calls.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.NFSe.Enums;

namespace DrateVio.Virtual.BLL.NFSe
{
    /// <summary>
    /// The NFS-e situation of a service invoice (notafiscalservico.situacaonfse) as the
    /// integrator's answers move it: sent (Processada), cancellation asked, issued, cancelled.
    /// </summary>
    public class SituacaoNFSe : BaseBLL
    {
        #region Construtores
        /// <summary>
        /// The constructor is private, so instances exist only inside these static methods.
        /// </summary>
        private SituacaoNFSe(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos estáticos
        /// <summary>Sent to the integrator, awaiting the city.</summary>
        public static void AguardandoProcessamento(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // Processada is one of the two situations that BuscaDocumentosAguardandoProcessamento
            // in NotaFiscalServico lists as awaiting the city.
            Gravar(pConexao, SituacaoArquivo.Processada, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>Cancellation sent to the integrator, awaiting the city.</summary>
        public static void AguardandoCancelamento(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            Gravar(pConexao, SituacaoArquivo.AguardandoCancelamento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>Cancelled by the city.</summary>
        public static void Cancelada(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            Gravar(pConexao, SituacaoArquivo.Cancelada, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>
        /// Issued by the city, with what the integrator returned: RPS and NFS-e numbers, dates,
        /// protocol, return code and text, verification code (a null value keeps the one stored).
        /// </summary>
        public static void Autorizado(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero,
            string pNumeroRPS = null, string pNumeroNFSe = null, string pDataEmissao = null, string pProtocolo = null, string pDataAutorizacao = null,
            string pCodigoRetorno = null, string pDescricaoRetorno = null, string pCodigoVerificacao = null)
        {
            // The situation is written first, so a missing invoice throws from Gravar before any
            // return value is touched; the two updates run as separate statements.
            Gravar(pConexao, SituacaoArquivo.IntegradoraRetornouSucesso, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            // Example: with only pNumeroNFSe and pProtocolo given, numeronfse and protocolo change
            // and every other column keeps its value, because coalesce(null, column) yields the
            // column.
            using (var lSituacao = new SituacaoNFSe(pConexao))
                lSituacao.Executar("update notafiscalservico set numerorps = coalesce(@numerorps, numerorps), numeronfse = coalesce(@numeronfse, numeronfse), " +
                    "dataemissaonfse = coalesce(@dataemissao, dataemissaonfse), protocolo = coalesce(@protocolo, protocolo), dataautorizacao = coalesce(@dataautorizacao, dataautorizacao), " +
                    "codigoretorno = coalesce(@codigoretorno, codigoretorno), descricaoretorno = coalesce(@descricaoretorno, descricaoretorno), codigoverificacao = coalesce(@codigoverificacao, codigoverificacao) " +
                    "where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and diferenciadornumero = @diferenciadornumero and serie = @serie and numero = @numero",
                    Parametro("numerorps", pNumeroRPS), Parametro("numeronfse", pNumeroNFSe), Parametro("dataemissao", pDataEmissao), Parametro("protocolo", pProtocolo),
                    Parametro("dataautorizacao", pDataAutorizacao), Parametro("codigoretorno", pCodigoRetorno), Parametro("descricaoretorno", pDescricaoRetorno),
                    Parametro("codigoverificacao", pCodigoVerificacao),
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                    Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero));
        }

        private static void Gravar(PelvivioConnection pConexao, SituacaoArquivo pSituacao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // A result of 0 from the update is treated as no invoice matching the seven-part key,
            // and is raised as an exception.
            using (var lSituacao = new SituacaoNFSe(pConexao))
                if (lSituacao.Executar("update notafiscalservico set situacaonfse = @situacao where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and diferenciadornumero = @diferenciadornumero and serie = @serie and numero = @numero",
                    Parametro("situacao", (int)pSituacao), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                    Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero)) == 0)
                    throw new System.Exception("Nota fiscal de serviço não encontrada.");
        }
        #endregion
    }
}
