/*
 * Reads and writes the loads downloaded from Fusion. A load is found either by id or by its
 * company (grupo, empresa) plus Fusion's code for it. New rows take their id from GeraSequencia,
 * through ProximaSequencia on the table's id column, and Update writes the whole record matched by
 * id.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Manutencao
{
    /// <summary>The loads downloaded from Fusion (table manutencao.integracaofusion_carga, keyed by id).</summary>
    public class Integracaofusion_Carga : BaseBLL
    {
        private const string Tabela = "manutencao.integracaofusion_carga";

        #region Construtores
        public Integracaofusion_Carga(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.Manutencao.Integracaofusion_Carga Select(long pID)
        {
            // The id is bound as an int.
            return this.ConsultarUm<Types.Manutencao.Integracaofusion_Carga>("select * from " + Tabela + " where id = @id", Parametro("id", (int)pID));
        }

        /// <summary>The load of a company by Fusion's code for it.</summary>
        public Types.Manutencao.Integracaofusion_Carga Select(int pGrupo, int pEmpresa, string pCodigoExterno)
        {
            // The lookup pairs the company with Fusion's code, so the same code under another
            // company is a different load.
            return this.ConsultarUm<Types.Manutencao.Integracaofusion_Carga>("select * from " + Tabela + " where grupo = @grupo and empresa = @empresa and codigoexternocarga = @codigo",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("codigo", pCodigoExterno));
        }

        public int GeraSequencia()
        {
            return this.ProximaSequencia(Tabela, "id");
        }

        public void Insert(Types.Manutencao.Integracaofusion_Carga pCarga)
        {
            this.Inserir(Tabela, pCarga);
        }

        public void Update(Types.Manutencao.Integracaofusion_Carga pCarga)
        {
            // pCarga must carry the id of an existing row, since the update matches on id.
            this.Atualizar(Tabela, pCarga, "id");
        }
        #endregion
    }
}
