namespace DrateVio.Virtual.DAL.Manutencao
{
    using System.Collections.Generic;
    using Npgsql;
    using DrateVio.Virtual.OpenAccess;
    using DrateVio.Virtual.DAL.ComandoSql;
    using manutencao = DrateVio.Virtual.Types.manutencao;

	/// <summary>
	/// Fábrica de acesso a dados da classe GerenciamentoServico: the services whose parameters
	/// QuickConfigParametro edits (manutencao.gerenciamentoservico).
	/// </summary>
	public class GerenciamentoServico : BaseDALFactory
	{
		public GerenciamentoServico(PelvivioConnection pConexao)
			: base(pConexao)
		{
			Schema = "manutencao";
			Tabela = "gerenciamentoservico";
		}

		/// <summary>
		/// The service pCodigoServico; a new one (HasRow false) when it is not registered.
		/// </summary>
		public manutencao.GerenciamentoServico Select(int pCodigoServico)
		{
			return Select<manutencao.GerenciamentoServico>(Where.Format("codigoservico", "int4", OperadorRelacional.Igual, pCodigoServico));
		}

		/// <summary>Registers the service pObjeto.</summary>
		public void Insert(manutencao.GerenciamentoServico pObjeto)
		{
			var lParametros = new List<NpgsqlParameter>
			{
				new NpgsqlParameter("codigoservico", pObjeto.CodigoServico),
				new NpgsqlParameter("nome", (object)pObjeto.Nome ?? System.DBNull.Value),
				new NpgsqlParameter("descricao", (object)pObjeto.Descricao ?? System.DBNull.Value)
			};
			PelvivioConection.Executar("insert into manutencao.gerenciamentoservico (codigoservico, nome, descricao) values (@codigoservico, @nome, @descricao)",
				lParametros, c => c.ExecuteNonQuery());
		}
	}
}
