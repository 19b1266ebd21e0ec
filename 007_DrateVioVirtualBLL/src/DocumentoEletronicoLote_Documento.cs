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

        /// <summary>The document that last carried the Reinf closing event (R-2099); null when it was never sent.</summary>
        public Types.DocumentoEletronicoLote_Documento SelectByReinfEvento2099(long pIdReinfDeclaracaoEvento)
        {
            return new DAL.DocumentoEletronicoLote_Documento(this.Conexao).SelectByReinfEvento2099(pIdReinfDeclaracaoEvento);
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
    }
}
