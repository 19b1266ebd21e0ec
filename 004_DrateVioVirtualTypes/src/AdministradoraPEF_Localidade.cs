/*
 * Describes a locality record as a BaseTypes entity. Each of its ten properties has a private
 * backing field and an AtributoCampo giving its lower-case column name, SQL type, DbType and
 * whether it is required. The four int properties, DtInc and CodigoLocalidade are marked required;
 * Latitude, Longitude, Localidade and Uf are not. Every setter passes the old and new values to
 * OnPropertyChanging before storing, then calls OnPropertyChanged.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class AdministradoraPEF_Localidade : BaseTypes
	{
		/// <summary>
		/// Until set, the int fields hold 0, _DtInc holds DateTime.MinValue, and the strings and
		/// both nullable decimals hold null.
		/// </summary>
		private int _Codigo;
		private int _CodigoIBGE;
		private DateTime _DtInc;
		private int _Empresa;
		private int _Grupo;
		private string _CodigoLocalidade;
		private decimal? _Latitude;
		private string _Localidade;
		private decimal? _Longitude;
		private string _Uf;

		/// <summary>
		/// An int property always has a value, so a required column such as codigo receives 0 when
		/// the property was never assigned.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Codigo
		{
			get { return _Codigo; }
			set
			{
				OnPropertyChanging("Codigo", _Codigo, value);
				this._Codigo = value;
				OnPropertyChanged("Codigo");
			}
		}

		[AtributoCampo(NomeCampo = "codigoibge", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int CodigoIBGE
		{
			get { return _CodigoIBGE; }
			set
			{
				OnPropertyChanging("CodigoIBGE", _CodigoIBGE, value);
				this._CodigoIBGE = value;
				OnPropertyChanged("CodigoIBGE");
			}
		}

		/// <summary>
		/// The column is a timestamp with DbType.DateTime; an unset DtInc carries
		/// DateTime.MinValue, not null.
		/// </summary>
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

		/// <summary>
		/// The only required string column; unlike the int columns, it stays null until assigned.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigolocalidade", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.String)]
		public string CodigoLocalidade
		{
			get { return _CodigoLocalidade; }
			set
			{
				OnPropertyChanging("CodigoLocalidade", _CodigoLocalidade, value);
				this._CodigoLocalidade = value;
				OnPropertyChanged("CodigoLocalidade");
			}
		}

		/// <summary>
		/// Nullable so that a missing coordinate can be null. It is declared as numeric with
		/// Decimais = 2, and a change to or from null goes through the same notifications as any
		/// other value.
		/// </summary>
		[AtributoCampo(NomeCampo = "latitude", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? Latitude
		{
			get { return _Latitude; }
			set
			{
				OnPropertyChanging("Latitude", _Latitude, value);
				this._Latitude = value;
				OnPropertyChanged("Latitude");
			}
		}

		[AtributoCampo(NomeCampo = "localidade", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Localidade
		{
			get { return _Localidade; }
			set
			{
				OnPropertyChanging("Localidade", _Localidade, value);
				this._Localidade = value;
				OnPropertyChanged("Localidade");
			}
		}

		/// <summary>
		/// Declared exactly like Latitude: nullable, numeric, Decimais = 2, not required.
		/// </summary>
		[AtributoCampo(NomeCampo = "longitude", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? Longitude
		{
			get { return _Longitude; }
			set
			{
				OnPropertyChanging("Longitude", _Longitude, value);
				this._Longitude = value;
				OnPropertyChanged("Longitude");
			}
		}

		/// <summary>
		/// Optional like Localidade, so a null value matches its Obrigatorio = false.
		/// </summary>
		[AtributoCampo(NomeCampo = "uf", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Uf
		{
			get { return _Uf; }
			set
			{
				OnPropertyChanging("Uf", _Uf, value);
				this._Uf = value;
				OnPropertyChanged("Uf");
			}
		}
	}
}
