/*
 * Reads veiculo rows by placa and answers vehicle questions through SQL built from plate strings.
 * Category and axle count come from database functions that take up to four plates, one for the
 * vehicle and three for carretas. The double-wheel check joins veiculo to its type and axle rows.
 * All calls go through the inherited BaseDALFactory helpers on the connection given to the
 * constructor.
 */
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using System;
using System.Text;

namespace DrateVio.Virtual.DAL
{
    public class Veiculo : BaseDALFactory
    {
        public Veiculo(PelvivioConnection pConexao) : base(pConexao)
        {
            // Only Tabela is set here, so the schema is whatever the base class holds.
            base.Tabela = "veiculo";
        }
        #region Select

        /// <summary>
        /// The plate is the whole key. A null or empty column array loads through the overload
        /// without a column list.
        /// </summary>
        public new DrateVio.Virtual.Types.Veiculo Select(String pPlaca, string[] pCamposCarregar)
        {
            var where = new StringBuilder();
            where.AppendLine(ComandoSql.Where.Format("placa", "varchar", ComandoSql.OperadorRelacional.Igual, pPlaca));
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.Veiculo>(where.ToString(), pCamposCarregar);
            else
                return base.Select<DrateVio.Virtual.Types.Veiculo>(where.ToString());
        }
        public new DrateVio.Virtual.Types.Veiculo Select(String pPlaca)
        {
            return Select(pPlaca, null);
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

        public string GpsPamcaryCategoriaVeiculo(string pPlacaVeiculo, string pPlacaCarreta1, string pPlacaCarreta2, string pPlacaCarreta3)
        {
            // Each plate is rendered as a varchar literal by Helper.Format, in the order the
            // function expects.
            string strSql = string.Format("SELECT fnc_tipoveiculo_pamcary({0}, {1}, {2}, {3})", ComandoSql.Helper.Format("varchar", pPlacaVeiculo), ComandoSql.Helper.Format("varchar", pPlacaCarreta1), ComandoSql.Helper.Format("varchar", pPlacaCarreta2), ComandoSql.Helper.Format("varchar", pPlacaCarreta3));
            return Convert.ToString(base.ExecuteScalar(strSql));
        }

        public string fncBuscaCategoriaVeiculo(string pPlacaVeiculo, string pPlacaCarreta1, string pPlacaCarreta2, string pPlacaCarreta3, int pIdAdministradoraPef)
        {
            // Same as the plate call above, plus a fifth int argument for the administrator id.
            string strSql = string.Format("SELECT fnc_busca_categoria_veiculo({0}, {1}, {2}, {3}, {4})", ComandoSql.Helper.Format("varchar", pPlacaVeiculo), ComandoSql.Helper.Format("varchar", pPlacaCarreta1), ComandoSql.Helper.Format("varchar", pPlacaCarreta2), ComandoSql.Helper.Format("varchar", pPlacaCarreta3), ComandoSql.Helper.Format("int", pIdAdministradoraPef));
            return Convert.ToString(base.ExecuteScalar(strSql));
        }

        public int GetQuantidadeEixos(string veiculo, string carreta1, string carreta2, string carreta3)
        {
            // Quotes are doubled in each plate. A null plate interpolates as an empty string, so
            // it is sent as ''. The unboxing cast needs the scalar to come back as an Int32.
            return (int)base.ExecuteScalar($"select retorno FROM fnc_somaqtdeeixos_veiculos('{veiculo?.Replace("'", "''")}', '{carreta1?.Replace("'", "''")}', '{carreta2?.Replace("'", "''")}', '{carreta3?.Replace("'", "''")}') retorno");
        }

        public bool VeiculoRodadoDuplo(string pPlacaVeiculo)
        {
            StringBuilder strSql = new StringBuilder();
            // The SUM counts axle rows of tipoeixo 3 for the plate. One or more such rows yields
            // TRUE.
            strSql.Append(" SELECT(CASE WHEN SUM(CASE WHEN tipoveiculo_eixo.tipoeixo = 3 THEN 1 ELSE 0 END) > 0 THEN TRUE ELSE FALSE END) AS retorno ");
            strSql.Append(" FROM veiculo ");
            strSql.Append(" INNER JOIN tipoveiculo ON tipoveiculo.codigo = veiculo.tipoveiculo ");
            strSql.Append(" INNER JOIN tipoveiculo_eixo ON tipoveiculo_eixo.tipoveiculo = tipoveiculo.codigo ");
            strSql.AppendFormat(" WHERE veiculo.placa = '{0}'", pPlacaVeiculo?.Replace("'", "''"));

            // The cast needs a non-null boolean scalar back from the query.
            return (bool)base.ExecuteScalar(strSql.ToString());
        }
    }
}
