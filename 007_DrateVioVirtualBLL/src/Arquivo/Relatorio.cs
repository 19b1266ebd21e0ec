using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Arquivo
{
    /// <summary>The reports that the print queue names (arquivo.relatorio).</summary>
    public class Relatorio : BaseBLL
    {
        #region Construtores
        public Relatorio() : base()
        {
        }

        public Relatorio(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The report of id pID; a new one (HasRow false) when there is none.</summary>
        public Types.Arquivo.Relatorio Select(long pID)
        {
            return this.ConsultarUm<Types.Arquivo.Relatorio>("select * from arquivo.relatorio where id = @id", Parametro("id", pID));
        }
        #endregion
    }
}
