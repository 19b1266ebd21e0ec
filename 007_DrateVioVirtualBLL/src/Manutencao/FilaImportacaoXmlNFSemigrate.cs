namespace DrateVio.Virtual.BLL.Manutencao
{
    /// <summary>The requests to download from InvoiCy the NFS-e issued to a branch (table manutencao.filaimportacaoxmlnfsemigrate).</summary>
    public class FilaImportacaoXmlNFSemigrate : BaseBLL
    {
        #region Construtores
        public FilaImportacaoXmlNFSemigrate() : base()
        {
        }
        #endregion

        #region Métodos
        /// <summary>The request; a new one (HasRow false) when it does not exist.</summary>
        public Types.NFSe.FilaImportacaoXmlNFSemigrate Select(long pId)
        {
            return this.ConsultarUm<Types.NFSe.FilaImportacaoXmlNFSemigrate>("select * from manutencao.filaimportacaoxmlnfsemigrate where id = @id", Parametro("id", pId));
        }

        /// <summary>Writes every column of the request.</summary>
        public void Update(Types.NFSe.FilaImportacaoXmlNFSemigrate pFila)
        {
            this.Atualizar("manutencao.filaimportacaoxmlnfsemigrate", pFila, "id");
        }
        #endregion
    }
}
