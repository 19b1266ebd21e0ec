/*
 * Keeps the XML of each document in a batch, one row per sequencia under the batch key.
 * GeraSequencia gives the next free sequencia of a batch, and Insert passes the whole object to
 * the base class. SelectByLoteDocumento and Update find a document by the batch key plus filial,
 * unidade, emitter, diferenciador, serie and numero, not by sequencia. Their filter text has to
 * stay the same in both, so that Update changes the row the select reads.
 */
using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The XML of each document of an electronic documents' batch (xmldocumentoeletronicolote_documento):
    /// what the document was sent as, or what the authority answered about it.
    /// </summary>
    public class XmlDocumentoEletronicoLote_Documento : BaseBLL
    {
        #region Construtores
        public XmlDocumentoEletronicoLote_Documento(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>A próxima sequência de XML no lote (1 no primeiro).</summary>
        public int GeraSequencia(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            // coalesce turns the null max of a batch with no rows into 0, so the first document
            // gets 1. A batch holding sequences 1, 2 and 5 gets 6, because gaps are not reused.
            // Convert.ToInt32 turns the scalar returned by the query into an int.
            return Convert.ToInt32(this.Escalar("select coalesce(max(sequencia), 0) + 1 from xmldocumentoeletronicolote_documento where grupo = @grupo and empresa = @empresa " +
                "and uf = @uf and tipodocumento = @tipodocumento and numerolote = @numerolote",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUf), Parametro("tipodocumento", pTipoDocumento), Parametro("numerolote", pNumeroLote)));
        }

        /// <summary>O XML já guardado no lote para o documento de pXml; HasRow falso quando não há.</summary>
        public Types.XmlDocumentoEletronicoLote_Documento SelectByLoteDocumento(Types.XmlDocumentoEletronicoLote_Documento pXml)
        {
            // The emitter is compared after coalesce to '' on both sides, because a plain =
            // between two nulls is not true in SQL and would drop the row. A stored null therefore
            // matches a null or empty parameter. When several rows match, ordering by sequencia
            // with limit 1 returns the one stored first.
            return this.ConsultarUm<Types.XmlDocumentoEletronicoLote_Documento>("select * from xmldocumentoeletronicolote_documento where grupo = @grupo and empresa = @empresa " +
                "and uf = @uf and tipodocumento = @tipodocumento and numerolote = @numerolote and filialdocumento = @filial and unidadedocumento = @unidade " +
                "and coalesce(cnpjcpfcodigoemissordocumento, '') = coalesce(@cnpjcpfcodigoemissor, '') and diferenciadornumerodocumento = @diferenciadornumero " +
                "and seriedocumento = @serie and numerosequenciadocumento = @numero order by sequencia limit 1",
                Parametro("grupo", pXml.Grupo), Parametro("empresa", pXml.Empresa), Parametro("uf", pXml.Uf), Parametro("tipodocumento", pXml.TipoDocumento),
                Parametro("numerolote", pXml.NumeroLote), Parametro("filial", pXml.FilialDocumento), Parametro("unidade", pXml.UnidadeDocumento),
                Parametro("cnpjcpfcodigoemissor", pXml.CnpjCpfCodigoEmissorDocumento), Parametro("diferenciadornumero", pXml.DIferencIDorNumeroDocumento),
                Parametro("serie", pXml.SerieDocumento), Parametro("numero", pXml.NumeroSequenciaDocumento));
        }

        public void Insert(Types.XmlDocumentoEletronicoLote_Documento pXml)
        {
            this.Inserir("xmldocumentoeletronicolote_documento", pXml);
        }

        /// <summary>Troca o XML do documento (a linha achada pelos campos do documento no lote).</summary>
        public void Update(Types.XmlDocumentoEletronicoLote_Documento pXml)
        {
            // The filter is the one in SelectByLoteDocumento without its limit, so every row
            // matching the document fields gets the new XML and emission date. When no row
            // matches, nothing is changed and no row is added.
            this.Executar("update xmldocumentoeletronicolote_documento set xmldocumento = @xml, dtemissaodocumento = @dtemissao where grupo = @grupo and empresa = @empresa " +
                "and uf = @uf and tipodocumento = @tipodocumento and numerolote = @numerolote and filialdocumento = @filial and unidadedocumento = @unidade " +
                "and coalesce(cnpjcpfcodigoemissordocumento, '') = coalesce(@cnpjcpfcodigoemissor, '') and diferenciadornumerodocumento = @diferenciadornumero " +
                "and seriedocumento = @serie and numerosequenciadocumento = @numero",
                Parametro("xml", pXml.XmlDocumento), Parametro("dtemissao", pXml.DtEmissaoDocumento), Parametro("grupo", pXml.Grupo), Parametro("empresa", pXml.Empresa),
                Parametro("uf", pXml.Uf), Parametro("tipodocumento", pXml.TipoDocumento), Parametro("numerolote", pXml.NumeroLote), Parametro("filial", pXml.FilialDocumento),
                Parametro("unidade", pXml.UnidadeDocumento), Parametro("cnpjcpfcodigoemissor", pXml.CnpjCpfCodigoEmissorDocumento),
                Parametro("diferenciadornumero", pXml.DIferencIDorNumeroDocumento), Parametro("serie", pXml.SerieDocumento), Parametro("numero", pXml.NumeroSequenciaDocumento));
        }
        #endregion
    }
}
