/*
 * A record of a Codigoexterno and Descricao under idGerenciadoraRisco, whose properties all go
 * through the BaseTypes change hooks. Each setter passes the property name, the old value and the
 * new value to OnPropertyChanging before it writes its private field, then names the property to
 * OnPropertyChanged. So both hooks see every assignment, even one that repeats the current value.
 * Each property carries an AtributoCampo that gives its lowercase field name, its SQL type and its
 * DbType.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class GerenciadoraRisco_TipoEndereco : BaseTypes
	{
		private DateTime _DtAlt;
		private DateTime _DtInc;
		private int _id;
		private int _idGerenciadoraRisco;
		private string _Codigoexterno;
		private string _Descricao;

		/// <summary>
		/// Maps DtAlt to dtalt, a PostgreSQL timestamp sent as DbType.DateTime, and marks it
		/// Obrigatorio = true.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtalt", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtAlt
		{
			get { return _DtAlt; }
			set
			{
				// This runs before the assignment, so the hook still sees the old _DtAlt next to
				// the incoming value.
				OnPropertyChanging("DtAlt", _DtAlt, value);
				this._DtAlt = value;
				OnPropertyChanged("DtAlt");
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

		[AtributoCampo(NomeCampo = "id", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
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

		/// <summary>
		/// TamanhoSql = 0 gives this varchar no length, and Obrigatorio = false lets the value stay
		/// null.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigoexterno", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Codigoexterno
		{
			get { return _Codigoexterno; }
			set
			{
				OnPropertyChanging("Codigoexterno", _Codigoexterno, value);
				this._Codigoexterno = value;
				OnPropertyChanged("Codigoexterno");
			}
		}

		[AtributoCampo(NomeCampo = "descricao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Descricao
		{
			get { return _Descricao; }
			set
			{
				OnPropertyChanging("Descricao", _Descricao, value);
				this._Descricao = value;
				OnPropertyChanged("Descricao");
			}
		}
	}
}
