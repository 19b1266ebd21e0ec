/*
 * Reads veiculo_motorista rows, which link a vehicle to a driver identified by grupo, empresa,
 * cnpjcpfcodigo and vinculo. It also finds a driver's default active vehicle. SQL text is built
 * from the arguments and run through the inherited BaseDALFactory helpers on the connection given
 * to the constructor.
 */
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using System;
using System.Text;

namespace DrateVio.Virtual.DAL
{
    public class Veiculo_Motorista : BaseDALFactory
    {
        public Veiculo_Motorista(PelvivioConnection pConexao) : base(pConexao)
        {
            base.Tabela = "veiculo_motorista";
        }
        #region Select

        /// <summary>
        /// The five values together form the key, joined with AND. A null or empty column array
        /// loads through the overload without a column list.
        /// </summary>
        public new DrateVio.Virtual.Types.Veiculo_Motorista Select(String pVeiculo, Int32 pGrupo, Int32 pEmpresa, String pCnpjCpfCodigo, Int32 pVinculo, string[] pCamposCarregar)
        {
            var where = new StringBuilder();
            where.AppendLine(ComandoSql.Where.Format("veiculo", "varchar", ComandoSql.OperadorRelacional.Igual, pVeiculo));
            where.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo, OperadorLogico.AND));
            where.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            where.AppendLine(ComandoSql.Where.Format("cnpjcpfcodigo", "varchar", ComandoSql.OperadorRelacional.Igual, pCnpjCpfCodigo, OperadorLogico.AND));
            where.AppendLine(ComandoSql.Where.Format("vinculo", "int4", ComandoSql.OperadorRelacional.Igual, pVinculo, OperadorLogico.AND));
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.Veiculo_Motorista>(where.ToString(), pCamposCarregar);
            else
                return base.Select<DrateVio.Virtual.Types.Veiculo_Motorista>(where.ToString());
        }
        public new DrateVio.Virtual.Types.Veiculo_Motorista Select(String pVeiculo, Int32 pGrupo, Int32 pEmpresa, String pCnpjCpfCodigo, Int32 pVinculo)
        {
            return Select(pVeiculo, pGrupo, pEmpresa, pCnpjCpfCodigo, pVinculo, null);
        }
        #endregion Select

        #region GeraSequencia
        [System.Obsolete("Não utilizar, não tem suporte a multithread")]
        public long GeraSequencia()
        {
            string sql = "SELECT Sem sequencia";
            return (long)base.ExecuteScalar(sql);
        }
        #endregion GeraSequencia

        #region BuscaVeiculoPorMotorista

        /// <summary>
        /// Only active rows with padrao 1 for the driver in grupo and empresa count.
        /// </summary>
        public string BuscaVeiculoPorMotorista(int pGrupo, int pEmpresa, string pMotorista)
        {
            var sql = new StringBuilder();

            sql.AppendLine("SELECT ");
            sql.AppendLine("  veiculo ");
            sql.AppendLine("FROM veiculo_motorista ");
            sql.AppendLine("WHERE ");
            sql.AppendLine("ativoinativo = 1 ");
            // Quotes in the driver code are doubled before it goes into the literal. LIMIT 1 keeps
            // a single row when several match.
            sql.AppendFormat(" AND grupo = {0} AND padrao = 1 AND empresa = {1} AND cnpjcpfcodigo = '{2}' LIMIT 1 ", pGrupo, pEmpresa, pMotorista?.Replace("'", "''"));

            // Convert.ToString turns a null or DBNull scalar into an empty string, so a driver
            // with no matching row yields "".
            return Convert.ToString(base.ExecuteScalar(sql.ToString()));
        }

        #endregion
    }
}
