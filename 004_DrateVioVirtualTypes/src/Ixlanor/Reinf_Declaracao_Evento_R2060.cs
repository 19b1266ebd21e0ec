/*
 * Holds one record of five optional columns, each mapped by an AtributoCampo attribute giving its
 * lowercase column name, SQL type, decimals and DbType. Every setter runs the same three steps:
 * call OnPropertyChanging with the property name, the value still stored and the incoming value;
 * store the value; then call OnPropertyChanged. This order means OnPropertyChanging receives the
 * old value before it is overwritten.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_R2060 : BaseTypes
	{
		private string _nrinscestab;
		/// <summary>
		/// Nullable, so a missing column value stays null instead of reading as 0; the attribute
		/// records two decimal places for this numeric column.
		/// </summary>
		private decimal? _vlrRecbrutATotal;
		private decimal? _vlrcpapurTotal;
		private decimal? _vlrcprbsuspTotal;
		private int? _Tpinscestab;

		[AtributoCampo(NomeCampo = "nrinscestab", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string nrinscestab
		{
			get { return _nrinscestab; }
			set
			{
				// The name passed here is a string literal that matches the property name, not the
				// column name, so renaming the property means changing both literals in this
				// setter.
				OnPropertyChanging("nrinscestab", _nrinscestab, value);
				this._nrinscestab = value;
				OnPropertyChanged("nrinscestab");
			}
		}

		[AtributoCampo(NomeCampo = "vlrrecbrutatotal", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrRecbrutATotal
		{
			get { return _vlrRecbrutATotal; }
			set
			{
				OnPropertyChanging("vlrRecbrutATotal", _vlrRecbrutATotal, value);
				this._vlrRecbrutATotal = value;
				OnPropertyChanged("vlrRecbrutATotal");
			}
		}

		[AtributoCampo(NomeCampo = "vlrcpapurtotal", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrcpapurTotal
		{
			get { return _vlrcpapurTotal; }
			set
			{
				OnPropertyChanging("vlrcpapurTotal", _vlrcpapurTotal, value);
				this._vlrcpapurTotal = value;
				OnPropertyChanged("vlrcpapurTotal");
			}
		}

		[AtributoCampo(NomeCampo = "vlrcprbsusptotal", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrcprbsuspTotal
		{
			get { return _vlrcprbsuspTotal; }
			set
			{
				OnPropertyChanging("vlrcprbsuspTotal", _vlrcprbsuspTotal, value);
				this._vlrcprbsuspTotal = value;
				OnPropertyChanged("vlrcprbsuspTotal");
			}
		}

		[AtributoCampo(NomeCampo = "tpinscestab", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? Tpinscestab
		{
			get { return _Tpinscestab; }
			set
			{
				OnPropertyChanging("Tpinscestab", _Tpinscestab, value);
				this._Tpinscestab = value;
				OnPropertyChanged("Tpinscestab");
			}
		}
	}
}
