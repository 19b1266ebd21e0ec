/*
 * Reads and writes the Sem Parar trip receipts of one toll voucher, which is identified by six key
 * columns (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia). Each query appends
 * the shared Chave filter, and Parametros fills its placeholders. Select finds one receipt by trip
 * number. SelectAtivo returns the receipt with the highest trip number. Insert and Update hand the
 * entity to the base-class helpers for this table. Parametros is internal and static so that the
 * plaza class can build the same key for its own numbering query.
 */
using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The receipts of the trips bought from Sem Parar for a toll voucher (table
    /// semparar_reciboviagem): one per trip number, with the trip's status at the service.
    /// </summary>
    public class SemParar_ReciboViagem : BaseBLL
    {
        /// <summary>
        /// The parameter names that Parametros creates must match these six placeholders one for
        /// one, or the queries fail to bind.
        /// </summary>
        private const string Chave = "grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and diferenciadorsequencia = @diferenciadorsequencia and sequencia = @sequencia";

        #region Construtores
        public SemParar_ReciboViagem(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        public Types.SemParar_ReciboViagem Select(long pNumeroViagem, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            // Parametros supplies the six key parameters, and the trip number is concatenated as a
            // seventh. FirstOrDefault returns null when the voucher has no receipt with that
            // number.
            return this.Consultar<Types.SemParar_ReciboViagem>("select * from semparar_reciboviagem where numeroviagem = @numeroviagem and " + Chave,
                Parametros(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia).Concat(new[] { Parametro("numeroviagem", pNumeroViagem) }).ToArray()).FirstOrDefault();
        }

        /// <summary>The voucher's current trip: its latest receipt; null when none was bought.</summary>
        public Types.SemParar_ReciboViagem SelectAtivo(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            // Descending trip number with limit 1 keeps only the newest receipt. For example, with
            // trips 101 and 105 stored, receipt 105 is returned.
            return this.Consultar<Types.SemParar_ReciboViagem>("select * from semparar_reciboviagem where " + Chave + " order by numeroviagem desc limit 1",
                Parametros(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia)).FirstOrDefault();
        }

        public void Insert(Types.SemParar_ReciboViagem pRecibo)
        {
            this.Inserir("semparar_reciboviagem", pRecibo);
        }

        public void Update(Types.SemParar_ReciboViagem pRecibo)
        {
            // Matches on the six key columns plus numeroviagem, so only that one trip's receipt
            // row is changed.
            this.Atualizar("semparar_reciboviagem", pRecibo, "grupo", "empresa", "filial", "unidade", "diferenciadorsequencia", "sequencia", "numeroviagem");
        }
        #endregion

        #region Métodos Internos
        internal static Npgsql.NpgsqlParameter[] Parametros(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            return new[] { Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadorsequencia", pDiferenciadorSequencia), Parametro("sequencia", pSequencia) };
        }
        #endregion
    }
}
