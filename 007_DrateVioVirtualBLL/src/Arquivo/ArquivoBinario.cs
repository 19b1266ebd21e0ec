using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Arquivo
{
    /// <summary>Files kept as bytes with their document (table arquivo.arquivobinario).</summary>
    public class ArquivoBinario : BaseBLL
    {
        #region Construtores
        public ArquivoBinario(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos
        /// <summary>Keeps the PDF of a service invoice as file kind pTipoArquivo, replacing the one kept before.</summary>
        public void insertPDFNotaFiscalServico(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, int pTipoArquivo, byte[] pConteudo)
        {
            this.Executar("insert into arquivo.arquivobinario (tipodocumento, grupo, empresa, filial, unidade, diferenciadornumero, serie, numerosequencia, chaveacesso, tipoarquivo, conteudoarquivo) " +
                          "values (@tipodocumento, @grupo, @empresa, @filial, @unidade, @diferenciadornumero, @serie, @numero, '', @tipoarquivo, @conteudo) " +
                          "on conflict (tipodocumento, grupo, empresa, filial, unidade, diferenciadornumero, serie, numerosequencia, chaveacesso, tipoarquivo) do update set conteudoarquivo = excluded.conteudoarquivo",
                Parametro("tipodocumento", (int)Types.Enums.TipoDocumento.NFServico), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial),
                Parametro("unidade", pUnidade), Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero),
                Parametro("tipoarquivo", pTipoArquivo), Parametro("conteudo", pConteudo));
        }
        #endregion
    }
}
