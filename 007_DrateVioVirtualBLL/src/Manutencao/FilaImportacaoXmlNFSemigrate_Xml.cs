using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Manutencao
{
    /// <summary>The NFS-e XML downloaded for a request (table manutencao.filaimportacaoxmlnfsemigrate_xml).</summary>
    public class FilaImportacaoXmlNFSemigrate_Xml : BaseBLL
    {
        #region Construtores
        public FilaImportacaoXmlNFSemigrate_Xml() : base()
        {
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Keeps a downloaded document (XML in Base64) with the request, through the database
        /// function fnc_filaimportacaoxmlnfsemigratexmlprocessar: Erro and the reason when it
        /// cannot be read.
        /// </summary>
        public Types.NFSe.Migrate.FncFilaImportacaoXMLNFSEMigrateXMLProcessar FncFilaImportacaoXMLNFSEMigrateXMLProcessar(long pIdFila, string pDocXml)
        {
            return this.ConsultarUm<Types.NFSe.Migrate.FncFilaImportacaoXMLNFSEMigrateXMLProcessar>(
                "select erro, mensagem from manutencao.fnc_filaimportacaoxmlnfsemigratexmlprocessar(@idfila, @docxml)", Parametro("idfila", pIdFila), Parametro("docxml", pDocXml));
        }
        #endregion
    }
}
