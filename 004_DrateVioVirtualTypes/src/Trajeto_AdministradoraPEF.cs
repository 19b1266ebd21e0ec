/*
 * Ties a trajeto to an administradorapef for an empresa and grupo, keeping an external code and
 * the inclusion and change timestamps, mapped to columns through AtributoCampo. The setters follow
 * the same pattern as in TipoVeiculo and Trajeto: OnPropertyChanging with the old and new value,
 * then the assignment, then OnPropertyChanged. Every column except codigoexterno is required, and
 * none is flagged as primary key, the id column included.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Trajeto_AdministradoraPEF : BaseTypes
	{
		private int _AdministradoraPEF;
		private string _Codigoexterno;
		private DateTime _DtAlt;
		private DateTime _DtInc;
		private int _Empresa;
		private int _Grupo;
		/// <summary>
		/// Holds the trajeto column value as an int, not as a Trajeto object.
		/// </summary>
		private int _Trajeto;
		private int _id;

		/// <summary>
		/// A required int column; an unset value is 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "administradorapef", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int AdministradoraPEF
		{
			get { return _AdministradoraPEF; }
			set
			{
				OnPropertyChanging("AdministradoraPEF", _AdministradoraPEF, value);
				this._AdministradoraPEF = value;
				OnPropertyChanged("AdministradoraPEF");
			}
		}

		/// <summary>
		/// The only optional column; the property name Codigoexterno has a lowercase e.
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

		/// <summary>
		/// DtAlt and DtInc are non-nullable timestamps; unset, they hold DateTime.MinValue, and the
		/// setters only store what they are given.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtalt", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtAlt
		{
			get { return _DtAlt; }
			set
			{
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
		/// Empresa and Grupo are required ints, so both read 0 until set.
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

		[AtributoCampo(NomeCampo = "trajeto", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Trajeto
		{
			get { return _Trajeto; }
			set
			{
				OnPropertyChanging("Trajeto", _Trajeto, value);
				this._Trajeto = value;
				OnPropertyChanged("Trajeto");
			}
		}

		/// <summary>
		/// A lowercase id with PrimaryKey = false, like every other column here.
		/// </summary>
		[AtributoCampo(NomeCampo = "id", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int id
		{
			get { return _id; }
			set
			{
				// The notification name is the lowercase string "id", matching the property name.
				OnPropertyChanging("id", _id, value);
				this._id = value;
				OnPropertyChanged("id");
			}
		}
	}
}
