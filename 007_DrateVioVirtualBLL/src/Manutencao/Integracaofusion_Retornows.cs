/*
 * Stores what was sent to Fusion and what it answered for one integration record and operation:
 * Select reads a row by both keys, GeraSequencia gives the next id from the table's id column, and
 * Insert and Update write the whole object, Update naming id as its key column.
 */
namespace DrateVio.Virtual.BLL.Manutencao
{
    /// <summary>
    /// What was sent to Fusion and what it answered, per record and operation (table
    /// manutencao.integracaofusion_retornows), on the default connection.
    /// </summary>
    public class Integracaofusion_Retornows : BaseBLL
    {
        private const string Tabela = "manutencao.integracaofusion_retornows";

        #region Métodos Públicos
        public Types.Manutencao.Integracaofusion_Retornows Select(long pIdIntegracaoFusion, int pOperacao)
        {
            // Both idintegracaofusion and operacao filter, so one integration record can hold a
            // separate return for each operation.
            return this.ConsultarUm<Types.Manutencao.Integracaofusion_Retornows>("select * from " + Tabela + " where idintegracaofusion = @id and operacao = @operacao",
                Parametro("id", pIdIntegracaoFusion), Parametro("operacao", pOperacao));
        }

        public int GeraSequencia()
        {
            return this.ProximaSequencia(Tabela, "id");
        }

        public void Insert(Types.Manutencao.Integracaofusion_Retornows pRetorno)
        {
            this.Inserir(Tabela, pRetorno);
        }

        public void Update(Types.Manutencao.Integracaofusion_Retornows pRetorno)
        {
            this.Atualizar(Tabela, pRetorno, "id");
        }
        #endregion
    }
}
