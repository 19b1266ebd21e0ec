/*
 * Holds one record of five identifying strings and six nullable decimal totals as a serializable
 * entity, each behind a property mapped to a column by AtributoCampo. The six totals and indObra
 * use the same property names, column names and types as in Reinf_Declaracao_Evento_R2010. The two
 * classes share nothing beyond BaseTypes, though, so a change to one mapping has to be repeated by
 * hand in the other. Each setter calls OnPropertyChanging with the old and new value, stores the
 * value, then calls OnPropertyChanged. No column is marked required or as a primary key.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_R2020 : BaseTypes
	{
		/// <summary>
		/// TpinscTomador and nrinscTomador, like TpinscestabPrest and nrinscestabPrest, are
		/// independent strings; nothing here checks that a type value matches its number.
		/// </summary>
		private string _TpinscTomador;
		private string _TpinscestabPrest;
		private string _indObra;
		private string _nrinscTomador;
		private string _nrinscestabPrest;
		/// <summary>
		/// All totals are decimal?, so a new record reports null for each, and null stays distinct
		/// from 0.
		/// </summary>
		private decimal? _vlrTotalBaseret;
		private decimal? _vlrTotalBruto;
		private decimal? _vlrTotalnreTprInc;
		private decimal? _vlrTotalnretadic;
		private decimal? _vlrTotalreTprInc;
		private decimal? _vlrTotalretadic;

		[AtributoCampo(NomeCampo = "tpinsctomador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string TpinscTomador
		{
			get { return _TpinscTomador; }
			set
			{
				OnPropertyChanging("TpinscTomador", _TpinscTomador, value);
				this._TpinscTomador = value;
				OnPropertyChanged("TpinscTomador");
			}
		}

		[AtributoCampo(NomeCampo = "tpinscestabprest", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string TpinscestabPrest
		{
			get { return _TpinscestabPrest; }
			set
			{
				OnPropertyChanging("TpinscestabPrest", _TpinscestabPrest, value);
				this._TpinscestabPrest = value;
				OnPropertyChanged("TpinscestabPrest");
			}
		}

		/// <summary>
		/// Uses the same column name, indobra, as the R2010 class.
		/// </summary>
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

		[AtributoCampo(NomeCampo = "nrinsctomador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string nrinscTomador
		{
			get { return _nrinscTomador; }
			set
			{
				OnPropertyChanging("nrinscTomador", _nrinscTomador, value);
				this._nrinscTomador = value;
				OnPropertyChanged("nrinscTomador");
			}
		}

		[AtributoCampo(NomeCampo = "nrinscestabprest", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string nrinscestabPrest
		{
			get { return _nrinscestabPrest; }
			set
			{
				OnPropertyChanging("nrinscestabPrest", _nrinscestabPrest, value);
				this._nrinscestabPrest = value;
				OnPropertyChanged("nrinscestabPrest");
			}
		}

		/// <summary>
		/// Decimais = 2 is attribute metadata only; the setter stores 250.125 as 250.125.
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
		/// vlrTotalnreTprInc becomes vlrtotalnretprinc and vlrTotalreTprInc becomes
		/// vlrtotalretprinc. They differ by a single letter, so keep each attribute with its own
		/// property.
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
				// The hook order is the same as in every setter in this file: the changing call
				// with old and new value, then the store, then the changed call. Reversing it
				// would hand the changing hook the new value as its old one.
				OnPropertyChanging("vlrTotalretadic", _vlrTotalretadic, value);
				this._vlrTotalretadic = value;
				OnPropertyChanged("vlrTotalretadic");
			}
		}
	}
}
