using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class GerenciadoraRisco_URLWebService : BaseTypes
	{
		private int _id;
		private int _idGerenciadoraRisco;
		private string _URLHomologacao;
		private string _URLProducao;

		[AtributoCampo(NomeCampo = "id", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int id
		{
			get { return _id; }
			set
			{
				OnPropertyChanging("id", _id, value);
				this._id = value;
				OnPropertyChanged("id");
			}
		}

		[AtributoCampo(NomeCampo = "idgerenciadorarisco", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int idGerenciadoraRisco
		{
			get { return _idGerenciadoraRisco; }
			set
			{
				OnPropertyChanging("idGerenciadoraRisco", _idGerenciadoraRisco, value);
				this._idGerenciadoraRisco = value;
				OnPropertyChanged("idGerenciadoraRisco");
			}
		}

		[AtributoCampo(NomeCampo = "urlhomologacao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string URLHomologacao
		{
			get { return _URLHomologacao; }
			set
			{
				OnPropertyChanging("URLHomologacao", _URLHomologacao, value);
				this._URLHomologacao = value;
				OnPropertyChanged("URLHomologacao");
			}
		}

		[AtributoCampo(NomeCampo = "urlproducao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string URLProducao
		{
			get { return _URLProducao; }
			set
			{
				OnPropertyChanging("URLProducao", _URLProducao, value);
				this._URLProducao = value;
				OnPropertyChanged("URLProducao");
			}
		}
	}
}
