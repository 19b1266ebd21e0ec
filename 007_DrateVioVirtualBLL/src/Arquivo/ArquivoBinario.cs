using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Arquivo
{
    /// <summary>
    /// The files stored for a document (arquivo.arquivobinario), such as the PDF printed from it
    /// (tipoarquivo 1).
    /// </summary>
    public class ArquivoBinario : BaseBLL
    {
        #region Construtores
        public ArquivoBinario() : base()
        {
        }

        public ArquivoBinario(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The file of id pID; null when there is none.</summary>
        public Types.arquivo.ArquivoBinario SelectByID(long pID)
        {
            List<Types.arquivo.ArquivoBinario> lLista = this.Consultar<Types.arquivo.ArquivoBinario>("select * from arquivo.arquivobinario where id = @id", Parametro("id", pID));
            return lLista.Count > 0 ? lLista[0] : null;
        }

        public Types.arquivo.ArquivoBinario Select(long pID)
        {
            return this.SelectByID(pID);
        }

        /// <summary>The files attached to the record pChave of pTabela (a vehicle's plate, a person's code), in the order stored.</summary>
        public List<Types.arquivo.ArquivoBinario> Select(string pTabela, string pChave)
        {
            return this.Consultar<Types.arquivo.ArquivoBinario>("select * from arquivo.arquivobinario where tabela = @tabela and chave = @chave order by id",
                Parametro("tabela", pTabela), Parametro("chave", pChave));
        }

        /// <summary>
        /// The files of type pTipoArquivo stored for the document; a null differentiator or series
        /// is 0, and pCnpjCpfCodigo, when given, must be the one stored. The issue date is not part
        /// of the document's key and is not compared.
        /// </summary>
        public List<Types.arquivo.ArquivoBinario> SelectDocumento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int? pDiferenciadorNumero, int? pSerie, int pNumeroSequencia,
            DateTime? pDtEmissao, string pCnpjCpfCodigo, int pTipoDocumento, int pTipoArquivo)
        {
            return this.Consultar<Types.arquivo.ArquivoBinario>("select * from arquivo.arquivobinario where tipodocumento = @tipodocumento and grupo = @grupo and empresa = @empresa " +
                "and filial = @filial and unidade = @unidade and diferenciadornumero = @diferenciadornumero and serie = @serie and numerosequencia = @numerosequencia " +
                "and tipoarquivo = @tipoarquivo and (@cnpjcpfcodigo::varchar is null or cnpjcpfcodigo = @cnpjcpfcodigo::varchar) order by id",
                Parametro("tipodocumento", pTipoDocumento), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadornumero", pDiferenciadorNumero ?? 0), Parametro("serie", pSerie ?? 0), Parametro("numerosequencia", pNumeroSequencia),
                Parametro("tipoarquivo", pTipoArquivo), Parametro("cnpjcpfcodigo", pCnpjCpfCodigo));
        }

        /// <summary>
        /// Stores pConteudo as the file of type pTipoArquivo of the document printed from queue
        /// document pIdFilaImpressaoDocumento; with pSubstituir a file already stored under the same
        /// key is replaced, otherwise it is kept.
        /// </summary>
        public void insertPDFDocumentoAuxiliar(long pIdFilaImpressaoDocumento, int? pSequenciaAutomatico, int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade,
            int? pDiferenciadorNumero, int? pSerie, int pNumeroSequencia, string pCnpjCpfCodigo, DateTime pDtEmissao, string pChaveAcesso, int pTipoArquivo, byte[] pConteudo, bool pSubstituir)
        {
            this.Executar("insert into arquivo.arquivobinario (tipodocumento, grupo, empresa, filial, unidade, diferenciadornumero, serie, numerosequencia, chaveacesso, tipoarquivo, " +
                "conteudoarquivo, cnpjcpfcodigo, dtemissao, idfilaimpressaodocumento, sequenciaautomatico) values (@tipodocumento, @grupo, @empresa, @filial, @unidade, " +
                "@diferenciadornumero, @serie, @numerosequencia, @chaveacesso, @tipoarquivo, @conteudoarquivo, @cnpjcpfcodigo, @dtemissao, @idfilaimpressaodocumento, @sequenciaautomatico) " +
                "on conflict (tipodocumento, grupo, empresa, filial, unidade, diferenciadornumero, serie, numerosequencia, chaveacesso, tipoarquivo) do " +
                (pSubstituir ? "update set conteudoarquivo = excluded.conteudoarquivo, cnpjcpfcodigo = excluded.cnpjcpfcodigo, dtemissao = excluded.dtemissao, " +
                    "idfilaimpressaodocumento = excluded.idfilaimpressaodocumento, sequenciaautomatico = excluded.sequenciaautomatico" : "nothing"),
                Parametro("tipodocumento", pTipoDocumento), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadornumero", pDiferenciadorNumero ?? 0), Parametro("serie", pSerie ?? 0), Parametro("numerosequencia", pNumeroSequencia),
                Parametro("chaveacesso", pChaveAcesso ?? ""), Parametro("tipoarquivo", pTipoArquivo), Parametro("conteudoarquivo", pConteudo), Parametro("cnpjcpfcodigo", pCnpjCpfCodigo),
                Parametro("dtemissao", pDtEmissao == DateTime.MinValue ? (object)null : pDtEmissao), Parametro("idfilaimpressaodocumento", pIdFilaImpressaoDocumento),
                Parametro("sequenciaautomatico", pSequenciaAutomatico));
        }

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
