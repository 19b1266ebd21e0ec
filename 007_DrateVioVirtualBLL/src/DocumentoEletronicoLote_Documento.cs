using System;
using System.Collections.Generic;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The documents of a batch sent to the tax authorities (documentoeletronicolote_documento),
    /// read through DAL.DocumentoEletronicoLote_Documento.
    /// </summary>
    public class DocumentoEletronicoLote_Documento : BaseBLL
    {
        #region Construtores
        /// <summary>Works on the default connection (Generico.SetDefaultConnection).</summary>
        public DocumentoEletronicoLote_Documento() : base()
        {
        }

        public DocumentoEletronicoLote_Documento(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos
        /// <summary>Asks for the column pColuna in the next SelectDocumentos (all columns when none is asked).</summary>
        public DocumentoEletronicoLote_Documento AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>Every document of the batch, in the order of its sequencia.</summary>
        public List<Types.DocumentoEletronicoLote_Documento> Select(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            return this.SelectDocumentos(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote);
        }

        /// <summary>The document pSequencia of the batch; a new one when there is none.</summary>
        public Types.DocumentoEletronicoLote_Documento Select(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote, int pSequencia)
        {
            string lWhere = WhereLote(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote)
                + Where.Format("sequencia", "int4", OperadorRelacional.Igual, pSequencia, OperadorLogico.AND);
            return new DAL.DocumentoEletronicoLote_Documento(this.Conexao).Select<Types.DocumentoEletronicoLote_Documento>(lWhere);
        }

        /// <summary>Every document of the batch with the columns asked by AddColumn, in the order of its sequencia.</summary>
        public List<Types.DocumentoEletronicoLote_Documento> SelectDocumentos(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            string lWhere = WhereLote(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote) + " ORDER BY sequencia";
            return new DAL.DocumentoEletronicoLote_Documento(this.Conexao).Select<List<Types.DocumentoEletronicoLote_Documento>>(lWhere, this.ColunasCarregar());
        }

        /// <summary>The document of the batch that carries the Reinf event; a new one when there is none.</summary>
        public Types.DocumentoEletronicoLote_Documento SelectByReinfEvento(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote, long pIdReinfDeclaracaoEvento)
        {
            return new DAL.DocumentoEletronicoLote_Documento(this.Conexao).SelectByReinfEvento(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote, pIdReinfDeclaracaoEvento);
        }

        /// <summary>Writes the document back to its row (found by the batch and its sequencia).</summary>
        public void Update(Types.DocumentoEletronicoLote_Documento pDocumento)
        {
            this.Atualizar("documentoeletronicolote_documento", pDocumento, "grupo", "empresa", "uf", "tipodocumento", "numerolote", "sequencia");
        }
        #endregion

        #region Métodos privados
        private static string WhereLote(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            return Where.Format("grupo", "int4", OperadorRelacional.Igual, pGrupo)
                + Where.Format("empresa", "int4", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND)
                + Where.Format("uf", "varchar", OperadorRelacional.Igual, pUf, OperadorLogico.AND)
                + Where.Format("tipodocumento", "int4", OperadorRelacional.Igual, pTipoDocumento, OperadorLogico.AND)
                + Where.Format("numerolote", "int8", OperadorRelacional.Igual, pNumeroLote, OperadorLogico.AND);
        }
        #endregion

        #region Documentos eletrônicos (NF-e, CT-e, MDF-e)
        /// <summary>O documento da chave de acesso, pelo lote mais recente que o contém; HasRow falso quando nenhum lote o tem.</summary>
        public static Types.DocumentoEletronicoGenerico DocumentoGenericoByChaveAcesso(PelvivioConnection pConexao, string pChaveAcesso)
        {
            using (var lDocumento = new DocumentoEletronicoLote_Documento(pConexao))
                return lDocumento.ConsultarUm<Types.DocumentoEletronicoGenerico>("select tipodocumento, grupo, empresa, filialdocumento as filial, unidadedocumento as unidade, " +
                    "cnpjcpfcodigoemissordocumento as cnpjcpfcodigoemissor, diferenciadornumerodocumento as diferenciadornumero, seriedocumento as serie, " +
                    "numerosequenciadocumento as numerosequencia, chaveacesso from documentoeletronicolote_documento where chaveacesso = @chaveacesso order by numerolote desc limit 1",
                    Parametro("chaveacesso", pChaveAcesso));
        }

        /// <summary>O documento pelas suas chaves, pelo lote mais recente que o contém; HasRow falso quando nenhum lote o tem.</summary>
        public static Types.DocumentoEletronicoGenerico DocumentoGenericoByDoc(PelvivioConnection pConexao, int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade,
            string pCnpjCpfCodigoEmissor, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            using (var lDocumento = new DocumentoEletronicoLote_Documento(pConexao))
                return lDocumento.ConsultarUm<Types.DocumentoEletronicoGenerico>("select tipodocumento, grupo, empresa, filialdocumento as filial, unidadedocumento as unidade, " +
                    "cnpjcpfcodigoemissordocumento as cnpjcpfcodigoemissor, diferenciadornumerodocumento as diferenciadornumero, seriedocumento as serie, " +
                    "numerosequenciadocumento as numerosequencia, chaveacesso from documentoeletronicolote_documento where tipodocumento = @tipodocumento and grupo = @grupo " +
                    "and empresa = @empresa and filialdocumento = @filial and unidadedocumento = @unidade " +
                    "and coalesce(cnpjcpfcodigoemissordocumento, '') = coalesce(@cnpj, coalesce(cnpjcpfcodigoemissordocumento, '')) and diferenciadornumerodocumento = @diferenciador " +
                    "and seriedocumento = @serie and numerosequenciadocumento = @numero order by numerolote desc limit 1",
                    Parametro("tipodocumento", pTipoDocumento), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                    Parametro("cnpj", pCnpjCpfCodigoEmissor), Parametro("diferenciador", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", (long)pNumero));
        }
        #endregion
    }
}
