/*
 * Holds one record of five identifying strings and six nullable decimal totals as a serializable
 * entity, each field behind a property mapped to a column by AtributoCampo. Each setter calls
 * OnPropertyChanging with the old and new value, stores the value, then calls OnPropertyChanged.
 * The totals are not derived from one another here, and the class does not check that they agree;
 * each holds only what was last assigned. None of the columns is marked required or as a primary
 * key.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_R2010 : BaseTypes
	{
		/// <summary>
		/// Identification values are plain strings on varchar columns, so a value with leading
		/// zeros, such as 00012, keeps them, and no length or digit check is made.
		/// </summary>
		private string _CnpjPrEstador;
		private string _Tpinscestab;
		private string _indObra;
		private string _indcprb;
		private string _nrinscestab;
		/// <summary>
		/// All six totals are decimal?, so null means not supplied and differs from 0; an
		/// unassigned record has every total null.
		/// </summary>
		private decimal? _vlrTotalBaseret;
		private decimal? _vlrTotalBruto;
		private decimal? _vlrTotalnreTprInc;
		private decimal? _vlrTotalnretadic;
		private decimal? _vlrTotalreTprInc;
		private decimal? _vlrTotalretadic;

		[AtributoCampo(NomeCampo = "cnpjprestador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjPrEstador
		{
			get { return _CnpjPrEstador; }
			set
			{
				OnPropertyChanging("CnpjPrEstador", _CnpjPrEstador, value);
				this._CnpjPrEstador = value;
				OnPropertyChanged("CnpjPrEstador");
			}
		}

		[AtributoCampo(NomeCampo = "tpinscestab", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Tpinscestab
		{
			get { return _Tpinscestab; }
			set
			{
				OnPropertyChanging("Tpinscestab", _Tpinscestab, value);
				this._Tpinscestab = value;
				OnPropertyChanged("Tpinscestab");
			}
		}

		[AtributoCampo(NomeCampo = "indobra", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string indObra
		{
			get { return _indObra; }
			set
			{
				OnPropertyChanging("indObra", _indObra, value);
				this._indObra = value;
				OnPropertyChanged("indObra");
			}
		}

		[AtributoCampo(NomeCampo = "indcprb", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string indcprb
		{
			get { return _indcprb; }
			set
			{
				OnPropertyChanging("indcprb", _indcprb, value);
				this._indcprb = value;
				OnPropertyChanged("indcprb");
			}
		}

		[AtributoCampo(NomeCampo = "nrinscestab", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string nrinscestab
		{
			get { return _nrinscestab; }
			set
			{
				OnPropertyChanging("nrinscestab", _nrinscestab, value);
				this._nrinscestab = value;
				OnPropertyChanged("nrinscestab");
			}
		}

		/// <summary>
		/// Decimais = 2 is declared but not enforced by the setter, so 1000.505 is stored as
		/// 1000.505.
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrtotalbaseret", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrTotalBaseret
		{
			get { return _vlrTotalBaseret; }
			set
			{
				OnPropertyChanging("vlrTotalBaseret", _vlrTotalBaseret, value);
				this._vlrTotalBaseret = value;
				OnPropertyChanged("vlrTotalBaseret");
			}
		}

		[AtributoCampo(NomeCampo = "vlrtotalbruto", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrTotalBruto
		{
			get { return _vlrTotalBruto; }
			set
			{
				OnPropertyChanging("vlrTotalBruto", _vlrTotalBruto, value);
				this._vlrTotalBruto = value;
				OnPropertyChanged("vlrTotalBruto");
			}
		}

		/// <summary>
		/// vlrTotalnreTprInc maps to vlrtotalnretprinc and vlrTotalreTprInc maps to
		/// vlrtotalretprinc. The two names differ by one letter, so an edit to one attribute must
		/// not be copied onto the other.
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrtotalnretprinc", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrTotalnreTprInc
		{
			get { return _vlrTotalnreTprInc; }
			set
			{
				OnPropertyChanging("vlrTotalnreTprInc", _vlrTotalnreTprInc, value);
				this._vlrTotalnreTprInc = value;
				OnPropertyChanged("vlrTotalnreTprInc");
			}
		}

		[AtributoCampo(NomeCampo = "vlrtotalnretadic", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrTotalnretadic
		{
			get { return _vlrTotalnretadic; }
			set
			{
				OnPropertyChanging("vlrTotalnretadic", _vlrTotalnretadic, value);
				this._vlrTotalnretadic = value;
				OnPropertyChanged("vlrTotalnretadic");
			}
		}

		[AtributoCampo(NomeCampo = "vlrtotalretprinc", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrTotalreTprInc
		{
			get { return _vlrTotalreTprInc; }
			set
			{
				// Called before the field changes, so the hook sees the previous total; the
				// literal must match the property name, including its unusual casing.
				OnPropertyChanging("vlrTotalreTprInc", _vlrTotalreTprInc, value);
				this._vlrTotalreTprInc = value;
				OnPropertyChanged("vlrTotalreTprInc");
			}
		}

		[AtributoCampo(NomeCampo = "vlrtotalretadic", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrTotalretadic
		{
			get { return _vlrTotalretadic; }
			set
			{
				OnPropertyChanging("vlrTotalretadic", _vlrTotalretadic, value);
				this._vlrTotalretadic = value;
				OnPropertyChanged("vlrTotalretadic");
			}
		}
	}
}
