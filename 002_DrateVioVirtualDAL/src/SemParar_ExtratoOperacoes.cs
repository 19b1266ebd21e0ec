using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for the table "semparar_extratooperacoes" in schema "public": the operations of
    /// the Sem Parar credit statement.
    /// </summary>
    public class SemParar_ExtratoOperacoes : BaseDALFactory
    {
        public SemParar_ExtratoOperacoes(PelvivioConnection pConexao) : base(pConexao)
        {
            base.Schema = "public";
            base.Tabela = "semparar_extratooperacoes";
        }

        #region ProcessaVinculoTransporte
        /// <summary>
        /// Links each imported operation that is not linked yet to the toll voucher whose trip it
        /// belongs to: the voucher of the Sem Parar receipt with the same trip number.
        /// </summary>
        public int ProcessaVinculoTransporte()
        {
            return base.ExecuteNonQuery(
                @"update semparar_extratooperacoes o
                     set grupo = r.grupo, empresa = r.empresa, filial = r.filial, unidade = r.unidade,
                         diferenciadorsequencia = r.diferenciadorsequencia, sequencia = r.sequencia
                    from semparar_reciboviagem r
                   where r.numeroviagem = o.numeroviagem and o.sequencia is null");
        }
        #endregion ProcessaVinculoTransporte
    }
}
