using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Arquivo
{
    /// <summary>The report files uploaded for printing (arquivo.relatorio_upload), one per report id.</summary>
    public class Relatorio_upload : BaseBLL
    {
        #region Construtores
        public Relatorio_upload(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The file of form pNomeFormulario by author pAutorFormulario; HasRow false when there is none.</summary>
        public Types.Arquivo.Relatorio_upload SelectByDescription(int pAutorFormulario, string pNomeFormulario)
        {
            return this.ConsultarUm<Types.Arquivo.Relatorio_upload>("select * from arquivo.relatorio_upload where autorformulario = @autorformulario and nomeformulario = @nomeformulario " +
                "order by id desc limit 1", Parametro("autorformulario", pAutorFormulario), Parametro("nomeformulario", pNomeFormulario));
        }

        /// <summary>The file of report pID; HasRow false when there is none.</summary>
        public Types.Arquivo.Relatorio_upload SelectByID(long pID)
        {
            return this.ConsultarUm<Types.Arquivo.Relatorio_upload>("select * from arquivo.relatorio_upload where id = @id", Parametro("id", pID));
        }
        #endregion
    }
}
