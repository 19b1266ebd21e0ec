/*
 * Maps a row of nine columns onto a BaseTypes subclass, with one private field behind each
 * property. Every setter calls OnPropertyChanging with the name, the old value and the new value
 * before it assigns, then calls OnPropertyChanged with the name, so the two calls always surround
 * the store. The name strings are literals that match the property spelling, such as
 * "idGerenciadoraRisco" for column idgerenciadorarisco. A rename of a property has to change its
 * literal as well.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Rotograma_GerenciadoraRisco : BaseTypes
	{
		/// <summary>
		/// Value-type fields start at their defaults, 0 for the ints and DateTime.MinValue for the
		/// dates, so an unset row looks filled rather than empty; only the two strings start as
		/// null.
		/// </summary>
		private string _Codigoexterno;
		private DateTime _DtAlt;
		private DateTime _DtInc;
		private int _Empresa;
		private int _Grupo;
		private int _Sequencia;
		private string _Veiculo;
		private int _id;
		private int _idGerenciadoraRisco;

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

		[AtributoCampo(NomeCampo = "dtalt", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtAlt
		{
			get { return _DtAlt; }
			set
			{
				// _DtAlt is read here, before the assignment, and that is what gives
				// OnPropertyChanging the replaced value; swapping these lines would report the new
				// value as the old one.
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

		/// <summary>
		/// Empresa, Grupo and Sequencia are plain ints with no range check, so zero or negative
		/// values are stored as given.
		/// </summary>
		[AtributoCampo(NomeCampo = "empresa", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Empresa
		{
			get { return _Empresa; }
			set
			{
				OnPropertyChanging("Empresa", _Empresa, value);
				this._Empresa = value;
				OnPropertyChanged("Empresa");
			}
		}

		[AtributoCampo(NomeCampo = "grupo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Grupo
		{
			get { return _Grupo; }
			set
			{
				OnPropertyChanging("Grupo", _Grupo, value);
				this._Grupo = value;
				OnPropertyChanged("Grupo");
			}
		}

		[AtributoCampo(NomeCampo = "sequencia", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Sequencia
		{
			get { return _Sequencia; }
			set
			{
				OnPropertyChanging("Sequencia", _Sequencia, value);
				this._Sequencia = value;
				OnPropertyChanged("Sequencia");
			}
		}

		[AtributoCampo(NomeCampo = "veiculo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Veiculo
		{
			get { return _Veiculo; }
			set
			{
				OnPropertyChanging("Veiculo", _Veiculo, value);
				this._Veiculo = value;
				OnPropertyChanged("Veiculo");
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

		/// <summary>
		/// idGerenciadoraRisco is Obrigatorio, but because the int cannot be null, a value of 0
		/// looks the same as one that was never set.
		/// </summary>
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
	}
}
