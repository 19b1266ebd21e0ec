using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>
    /// The checks shared by the electronic documents before a cancellation ("C"), deletion ("D")
    /// or alteration ("A"): the document exists and is not cancelled; a cancellation needs the
    /// authority's protocol; an authorised document is neither deleted nor altered.
    /// </summary>
    internal class Integridade : BaseBLL
    {
        private Integridade(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The reason the operation is refused; empty when it may go on. pCancelado is the document's cancelado column (null: no document).</summary>
        internal static string Mensagem(PelvivioConnection pConexao, string pOperacao, string pDocumento, int pNumero, object pCancelado, int pTipoDocumento,
            int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, int pDiferenciadorNumero, int pSerie)
        {
            if (pCancelado == null || pCancelado == DBNull.Value)
                return string.Format("{0} {1} não encontrado.", pDocumento, pNumero);
            if (Convert.ToBoolean(pCancelado))
                return string.Format("{0} {1} já está cancelado.", pDocumento, pNumero);

            bool lAutorizado;
            using (var lIntegridade = new Integridade(pConexao))
                lAutorizado = Convert.ToBoolean(lIntegridade.Escalar("select exists (select 1 from documentoeletronicolote_documento where tipodocumento = @tipodocumento " +
                    "and grupo = @grupo and empresa = @empresa and filialdocumento = @filial and unidadedocumento = @unidade " +
                    "and coalesce(cnpjcpfcodigoemissordocumento, '') = coalesce(@cnpj, coalesce(cnpjcpfcodigoemissordocumento, '')) and diferenciadornumerodocumento = @diferenciador " +
                    "and seriedocumento = @serie and numerosequenciadocumento = @numero and numeroprotocolo is not null)",
                    Parametro("tipodocumento", pTipoDocumento), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                    Parametro("cnpj", pCnpjCpfCodigoEmissor), Parametro("diferenciador", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", (long)pNumero)));

            if (pOperacao == "C" && !lAutorizado)
                return string.Format("{0} {1} não autorizado pelo SEFAZ.", pDocumento, pNumero);
            if ((pOperacao == "D" || pOperacao == "A") && lAutorizado)
                return string.Format("{0} {1} autorizado pelo SEFAZ não pode ser {2}.", pDocumento, pNumero, pOperacao == "D" ? "excluído" : "alterado");
            return string.Empty;
        }
    }
}
