/*
 * Reads rows of the manutencao.produtodistribuicao_licenca table in two ways. The first is by
 * primary key through the inherited generic Select. The second is by idproddist, optionally
 * narrowed to one filial CNPJ, through hand-built SQL run by Generico on the instance connection.
 * Both Select overloads end in the one that takes field names. Schema and Tabela are set in the
 * constructor, so they hold for every later call on the instance.
 */
namespace DrateVio.Virtual.DAL.Manutencao
{
	using DrateVio.Virtual.Types;
    using DrateVio.Virtual.OpenAccess;
	using System;
    using System.Linq;
    using System.Text;
    using System.Data.Common;
    using Npgsql;
    using System.Collections.Generic;

    using DrateVio.Virtual.DAL;
    using DrateVio.Virtual.DAL.Util;
    using DrateVio.Virtual.DAL.ComandoSql;
    using DrateVio.Virtual.DAL.ComandoSql.Pesquisa;
    using manutencao = DrateVio.Virtual.Types.Manutencao;
    using util = DrateVio.Virtual.Util;

	/// <summary>
	/// Fábrica de acesso a dados da classe ProdutoDistribuicao_licenca
	/// </summary>
	public class ProdutoDistribuicao_licenca : BaseDALFactory
	{
		public ProdutoDistribuicao_licenca(PelvivioConnection pConexao)
			: base(pConexao)
		{
			Schema = "manutencao";
			Tabela = "produtodistribuicao_licenca";
		}

		/// <summary>
		/// Seleciona um objeto Manutencao.ProdutoDistribuicao_licenca carregando os campos passados por parâmetro na chave primária informada
		/// </summary>
		/// <param name="pid">Parâmetro de chave primária</param>
		public manutencao.ProdutoDistribuicao_licenca Select(int pid, params string[] pCamposCarregar)
		{
			StringBuilder lSQL = new StringBuilder();

			// Compares column id, typed int4, to pid. A null or empty field list takes the branch
			// that loads every column, so Select(5) and Select(5, new string[0]) send the same
			// condition.
			lSQL.AppendLine(ComandoSql.Where.Format("id", "int4", OperadorRelacional.Igual, pid));

			if (pCamposCarregar != null && pCamposCarregar.Length > 0)
				return Select<manutencao.ProdutoDistribuicao_licenca>(lSQL.ToString(), pCamposCarregar);

			return Select<manutencao.ProdutoDistribuicao_licenca>(lSQL.ToString());
		}

		/// <summary>
		/// Seleciona um objeto Manutencao.ProdutoDistribuicao_licenca carregando todos os campos na chave primária informada
		/// </summary>
		/// <param name="pid">Parâmetro de chave primária</param>
		public manutencao.ProdutoDistribuicao_licenca Select(int pid)
		{
			return Select(pid, (string[])null);
		}

        /// <summary>
        /// Returns the first licence row whose idproddist equals pIDProdDist, or null when none
        /// match. When several match, the query has no ORDER BY, so which row comes back is not
        /// fixed.
        /// </summary>
        public manutencao.ProdutoDistribuicao_licenca SelectForIDProduto(int pIDProdDist, string pCnpj)
        {
            StringBuilder lSQL = new StringBuilder();

            lSQL.Append(" SELECT manutencao.produtodistribuicao_licenca.* ");
            lSQL.Append(" FROM manutencao.produtodistribuicao_licenca ");

            // The join here and the cnpj filter below are added under the same test and must stay
            // paired, because filial.cnpj exists only when filial is joined. A null or empty pCnpj
            // skips both, so the row matches whatever its filial is.
            if (!string.IsNullOrEmpty(pCnpj))
            {
                lSQL.Append(" INNER JOIN filial ON filial.grupo = manutencao.produtodistribuicao_licenca.grupo ");
                lSQL.Append(" AND filial.empresa = manutencao.produtodistribuicao_licenca.empresa ");
                lSQL.Append(" AND filial.codigo = manutencao.produtodistribuicao_licenca.filial ");
            }
                
            lSQL.AppendFormat(" WHERE manutencao.produtodistribuicao_licenca.idproddist = {0} ", pIDProdDist);

            if (!string.IsNullOrEmpty(pCnpj))
            {
                // Single quotes are doubled so the value stays inside the SQL literal, so A'B is
                // sent as A''B.
                lSQL.AppendFormat(" AND filial.cnpj = '{0}' ", pCnpj.Replace("'", "''"));
            }

            return Generico.SelectByQueryString<List<manutencao.ProdutoDistribuicao_licenca>>(this.PelvivioConection, lSQL.ToString()).FirstOrDefault();
        }

		public long GeraSequencia()
		{
			throw new NotImplementedException("Não foi possivel gerar a sequência da tabela \"manutencao.produtodistribuicao_licenca\": Tabela inexistente");
		}
	}
}
