/*
 * Stores and clears the files kept for each document and operation in arquivogerenciadorarisco.
 * Each static method creates its own short-lived instance on the given connection and disposes it
 * when its using block ends, so callers never hold an instance. Sequence numbers come from
 * GeraSequencia, rows go in through Insert and are removed through Delete.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The files exchanged with a risk manager for a document (table arquivogerenciadorarisco):
    /// what was sent and what came back, by the document's key and the operation.
    /// </summary>
    public class ArquivoGerenciadoraRisco : BaseBLL
    {
        #region Construtores
        public ArquivoGerenciadoraRisco(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Returns the next value of the sequencia column, which the base's ProximaSequencia works
        /// out over this table.
        /// </summary>
        public static int GeraSequencia(PelvivioConnection pConexao)
        {
            using (var lArquivo = new ArquivoGerenciadoraRisco(pConexao))
                return lArquivo.ProximaSequencia("arquivogerenciadorarisco", "sequencia");
        }

        public static void Insert(PelvivioConnection pConexao, Types.ArquivoGerenciadoraRisco pArquivo)
        {
            using (var lArquivo = new ArquivoGerenciadoraRisco(pConexao))
                lArquivo.Inserir("arquivogerenciadorarisco", pArquivo);
        }

        /// <summary>Removes the files of the operation pOperacao of the document.</summary>
        public static void Delete(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumeroSequencia, int pOperacao)
        {
            using (var lArquivo = new ArquivoGerenciadoraRisco(pConexao))
            {
                // A row is matched on all seven origin-document key columns plus the operation, so
                // files from other operations of the same document stay. A call that matches
                // nothing deletes no rows.
                lArquivo.Executar(
                    @"delete from arquivogerenciadorarisco
                       where grupodocumentoorigem = @grupo and empresadocumentoorigem = @empresa and filialdocumentoorigem = @filial and unidadedocumentoorigem = @unidade
                         and diferenciadornumerodocumentoorigem = @diferenciador and seriedocumentoorigem = @serie and numerosequenciadocumentoorigem = @numero and operacao = @operacao",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                    Parametro("diferenciador", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumeroSequencia), Parametro("operacao", pOperacao));
            }
        }
        #endregion
    }
}
