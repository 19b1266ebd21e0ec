using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The toll plazas of the Sem Parar service (table semparar_pracapedagio), by the service's id.</summary>
    public class SemParar_PracaPedagio : BaseBLL
    {
        #region Construtores
        public SemParar_PracaPedagio(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        /// <summary>The stored plaza pId; null when it was never imported.</summary>
        public Types.SemParar_PracaPedagio Select(int pId)
        {
            return this.Consultar<Types.SemParar_PracaPedagio>("select * from semparar_pracapedagio where id = @id", Parametro("id", pId)).FirstOrDefault();
        }

        public void Insert(Types.SemParar_PracaPedagio pPraca)
        {
            this.Inserir("semparar_pracapedagio", pPraca);
        }

        public void Update(Types.SemParar_PracaPedagio pPraca)
        {
            this.Atualizar("semparar_pracapedagio", pPraca, "id");
        }
        #endregion
    }
}
