using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The report files kept in the database by folder and name (relatorio).</summary>
    public class Relatorio : BaseBLL
    {
        #region Construtores
        public Relatorio(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The report pNome of folder pDiretorio ("" for none); a new one (Nome null) when there is none.</summary>
        public Types.Relatorio SelectByDescription(string pDiretorio, string pNome)
        {
            return this.ConsultarUm<Types.Relatorio>("select * from relatorio where diretorio = @diretorio and nome = @nome",
                Parametro("diretorio", pDiretorio ?? ""), Parametro("nome", pNome));
        }
        #endregion
    }
}
