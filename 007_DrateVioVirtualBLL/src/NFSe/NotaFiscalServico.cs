using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.NFSe.Enums;

namespace DrateVio.Virtual.BLL.NFSe
{
    /// <summary>
    /// The NFS-e view of a service invoice (table notafiscalservico): its keys at the integrator
    /// and the checks made before a request is sent.
    /// </summary>
    public class NotaFiscalServico : BaseBLL
    {
        #region Construtores
        public NotaFiscalServico(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos
        /// <summary>The RPS key the integrator gave the document; null when there is none.</summary>
        public string PegarChaveRPS(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return this.Coluna("chaverps", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero) as string;
        }

        /// <summary>The access key of the NFS-e the city issued; null when there is none.</summary>
        public string PegarChaveAcessoNFSe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return this.Coluna("chaveacessonfse", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero) as string;
        }

        /// <summary>
        /// Why the document cannot be sent for issue (empty when it can): it must exist and be
        /// pending or back from an error; one already sent, issued or cancelled is refused.
        /// </summary>
        public string ValidarSolicitacaoEmissao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            object lSituacao = this.Coluna("situacaonfse", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            if (lSituacao == null)
                return "Nota fiscal de serviço não encontrada.";
            var lAtual = (SituacaoArquivo)Convert.ToInt32(lSituacao);
            if (lAtual != SituacaoArquivo.Pendente && lAtual != SituacaoArquivo.Erro)
                return string.Format("A NFS-e não pode ser enviada para emissão na situação {0}.", lAtual);
            return "";
        }

        /// <summary>
        /// Why the document's cancellation cannot be asked for (empty when it can): only an NFS-e
        /// the integrator issued can be cancelled.
        /// </summary>
        public string ValidarSolicitacaoCancelamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            object lSituacao = this.Coluna("situacaonfse", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            if (lSituacao == null)
                return "Nota fiscal de serviço não encontrada.";
            var lAtual = (SituacaoArquivo)Convert.ToInt32(lSituacao);
            if (lAtual != SituacaoArquivo.IntegradoraRetornouSucesso)
                return string.Format("A NFS-e não pode ser cancelada na situação {0}.", lAtual);
            return "";
        }

        /// <summary>One column of the document; null when the document or the value is missing.</summary>
        private object Coluna(string pColuna, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            object lValor = this.Escalar("select " + pColuna + " from notafiscalservico where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and diferenciadornumero = @diferenciadornumero and serie = @serie and numero = @numero",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero));
            return lValor is DBNull ? null : lValor;
        }
        #endregion
    }
}
