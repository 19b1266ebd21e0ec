/*
 * Maps an eight-column row onto a BaseTypes subclass. Each setter calls OnPropertyChanging with
 * the name, the old value and the new value before the store, and OnPropertyChanged with the name
 * after it. Some properties keep irregular casing, such as pRaca and rodoVia, and the notification
 * strings repeat that casing exactly, while the columns are named praca and rodovia. A rename has
 * to update both the property and its literal.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class SemParar_PracaPedagio : BaseTypes
	{
		private DateTime _DtAlt;
		private DateTime _DtInc;
		/// <summary>
		/// The two DateTime fields default to DateTime.MinValue and the int and decimal fields
		/// default to 0; only the four strings start as null.
		/// </summary>
		private decimal _km;
		private string _Status;
		private string _concessionaria;
		private int _id;
		private string _pRaca;
		private string _rodoVia;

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
		/// The attribute declares 2 decimal places, but the setter does not round, so a km of
		/// 123.456 is stored with all three places.
		/// </summary>
		[AtributoCampo(NomeCampo = "km", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal km
		{
			get { return _km; }
			set
			{
				OnPropertyChanging("km", _km, value);
				this._km = value;
				OnPropertyChanged("km");
			}
		}

		[AtributoCampo(NomeCampo = "status", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Status
		{
			get { return _Status; }
			set
			{
				OnPropertyChanging("Status", _Status, value);
				this._Status = value;
				OnPropertyChanged("Status");
			}
		}

		[AtributoCampo(NomeCampo = "concessionaria", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string concessionaria
		{
			get { return _concessionaria; }
			set
			{
				OnPropertyChanging("concessionaria", _concessionaria, value);
				this._concessionaria = value;
				OnPropertyChanged("concessionaria");
			}
		}

		/// <summary>
		/// An unset id reads as 0, which cannot be told apart from a real id of 0.
		/// </summary>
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

		[AtributoCampo(NomeCampo = "praca", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string pRaca
		{
			get { return _pRaca; }
			set
			{
				// OnPropertyChanging receives "pRaca", the property's spelling, not the column
				// name praca, so anything that matches on the string must use that casing.
				OnPropertyChanging("pRaca", _pRaca, value);
				this._pRaca = value;
				OnPropertyChanged("pRaca");
			}
		}

		[AtributoCampo(NomeCampo = "rodovia", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string rodoVia
		{
			get { return _rodoVia; }
			set
			{
				OnPropertyChanging("rodoVia", _rodoVia, value);
				this._rodoVia = value;
				OnPropertyChanged("rodoVia");
			}
		}
	}
}
