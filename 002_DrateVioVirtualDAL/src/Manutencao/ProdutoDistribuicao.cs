namespace DrateVio.Virtual.DAL.Manutencao
{
	using DrateVio.Virtual.Types;
    using DrateVio.Virtual.OpenAccess;
	using System;
    using System.Text;
    using System.Data.Common;
    using Npgsql;

    using DrateVio.Virtual.DAL;
    using DrateVio.Virtual.DAL.Util;
    using DrateVio.Virtual.DAL.ComandoSql;
    using DrateVio.Virtual.DAL.ComandoSql.Pesquisa;
    using manutencao = DrateVio.Virtual.Types.Manutencao;
    using util = DrateVio.Virtual.Util;

	/// <summary>
	/// Fábrica de acesso a dados da classe ProdutoDistribuicao
	/// </summary>
	public class ProdutoDistribuicao : BaseDALFactory
	{
		public ProdutoDistribuicao(PelvivioConnection pConexao)
			: base(pConexao)
		{
			Schema = "manutencao";
			Tabela = "produtodistribuicao";
		}

		/// <summary>
		/// Seleciona um objeto Manutencao.ProdutoDistribuicao carregando os campos passados por parâmetro na chave primária informada
		/// </summary>
		/// <param name="pid">Parâmetro de chave primária</param>
		public manutencao.ProdutoDistribuicao Select(int pid, params string[] pCamposCarregar)
		{
			StringBuilder lSQL = new StringBuilder();

			// This table's key is int4, so the filter uses the int4 type and an int parameter,
			// unlike the int8 Reinf tables.
			lSQL.AppendLine(ComandoSql.Where.Format("id", "int4", OperadorRelacional.Igual, pid));

			if (pCamposCarregar != null && pCamposCarregar.Length > 0)
				return Select<manutencao.ProdutoDistribuicao>(lSQL.ToString(), pCamposCarregar);

			return Select<manutencao.ProdutoDistribuicao>(lSQL.ToString());
		}

		/// <summary>
		/// Seleciona um objeto Manutencao.ProdutoDistribuicao carregando todos os campos na chave primária informada
		/// </summary>
		/// <param name="pid">Parâmetro de chave primária</param>
		public manutencao.ProdutoDistribuicao Select(int pid)
		{
			// The null array makes the other overload load every column.
			return Select(pid, (string[])null);
		}


		/// <summary>
		/// This always throws, so callers cannot take an id from a sequence for this table.
		/// </summary>
		public long GeraSequencia()
		{
			throw new NotImplementedException("Não foi possivel gerar a sequência da tabela \"manutencao.produtodistribuicao\": Tabela inexistente");
		}
	}
}
