/*
 * Holds one mapped record using the same pattern as the other types, but every column is required
 * and uses a non-nullable type: int for the key and numbers, DateTime for the timestamp, and
 * string for the name. Each setter passes the old and new value to OnPropertyChanging, stores the
 * value, then calls OnPropertyChanged.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Manutencao
{
	[Serializable()]
	public class ProdutoDistribuicao : BaseTypes
	{
		private int _id;
		private string _Nome;
		private int _Tipolicenca;
		private int _Ativo;
		/// <summary>
		/// Non-nullable, so an object that is never given a value reads DateTime.MinValue rather
		/// than null.
		/// </summary>
		private DateTime _DtInc;


		/// <summary>
		/// The key has no ValorPadrao, and the int field starts at 0 until assigned.
		/// </summary>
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

		/// <summary>
		/// Marked required, yet the string starts as null and the setter accepts null or empty.
		/// </summary>
		[AtributoCampo(NomeCampo = "nome", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.String)]
		public string Nome
		{
			get { return _Nome; }
			set
			{
				OnPropertyChanging("Nome", _Nome, value);
				this._Nome = value;
				OnPropertyChanged("Nome");
			}
		}

		[AtributoCampo(NomeCampo = "tipolicenca", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Tipolicenca
		{
			get { return _Tipolicenca; }
			set
			{
				OnPropertyChanging("Tipolicenca", _Tipolicenca, value);
				this._Tipolicenca = value;
				OnPropertyChanged("Tipolicenca");
			}
		}

		/// <summary>
		/// Stored as an int rather than a bool, so any int value passes the setter; an unset value
		/// reads 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "ativo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Ativo
		{
			get { return _Ativo; }
			set
			{
				OnPropertyChanging("Ativo", _Ativo, value);
				this._Ativo = value;
				OnPropertyChanged("Ativo");
			}
		}

		[AtributoCampo(NomeCampo = "dtinc", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtInc
		{
			get { return _DtInc; }
			set
			{
				OnPropertyChanging("DtInc", _DtInc, value);
				this._DtInc = value;
				OnPropertyChanged("DtInc");
			}
		}


	}
}
