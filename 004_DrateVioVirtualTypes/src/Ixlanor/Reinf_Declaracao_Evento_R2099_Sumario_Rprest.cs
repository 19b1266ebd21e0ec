/*
 * Holds one summary row of ten columns: a timestamp, an int4 type code, five required two-decimal
 * amounts, two int8 key columns and an optional varchar. It refers to a
 * Reinf_Declaracao_Evento_R2099 row through idreinfdeclaracaoeventor2099 and has its own column
 * idreinfdeclaracaoeventor2099rprest. Every required column uses a non-nullable type, so unset
 * values read as their defaults instead of null. Each setter calls OnPropertyChanging with old and
 * new values, stores the value, then calls OnPropertyChanged.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_R2099_Sumario_Rprest : BaseTypes
	{
		/// <summary>
		/// Required but non-nullable; never set, it reads DateTime.MinValue.
		/// </summary>
		private DateTime _DtInc;
		/// <summary>
		/// A required int4 column held as a plain int, so an unset value reads 0; this class does
		/// not check which codes are valid.
		/// </summary>
		private int _TpinscTomador;
		/// <summary>
		/// All five amounts are required two-decimal numeric columns stored as plain decimals. No
		/// setter checks their sign or how they relate, so vlrTotalreTprInc may exceed
		/// vlrTotalBaseret as far as this class is concerned.
		/// </summary>
		private decimal _vlrTotalBaseret;
		/// <summary>
		/// The names with and without the letter n (vlrTotalnreTprInc and vlrTotalreTprInc,
		/// vlrTotalnretadic and vlrTotalretadic) are separate columns. Swapping them still
		/// compiles, because all are decimal.
		/// </summary>
		private decimal _vlrTotalnreTprInc;
		private decimal _vlrTotalnretadic;
		private decimal _vlrTotalreTprInc;
		private decimal _vlrTotalretadic;
		/// <summary>
		/// Shares its column name with the key column in Reinf_Declaracao_Evento_R2099; unassigned,
		/// it reads 0.
		/// </summary>
		private long _idreiNFdeclaRacaoEventor2099;
		private long _idreiNFdeclaRacaoEventor2099rPrest;
		/// <summary>
		/// Paired with TpinscTomador but not required, so it may be null while the int column holds
		/// a value.
		/// </summary>
		private string _nrinscTomador;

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

		[AtributoCampo(NomeCampo = "tpinsctomador", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int TpinscTomador
		{
			get { return _TpinscTomador; }
			set
			{
				// The old value is passed first, then the new one, before the assignment;
				// OnPropertyChanged follows. Every property in this class uses this same order.
				OnPropertyChanging("TpinscTomador", _TpinscTomador, value);
				this._TpinscTomador = value;
				OnPropertyChanged("TpinscTomador");
			}
		}

		[AtributoCampo(NomeCampo = "vlrtotalbaseret", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal vlrTotalBaseret
		{
			get { return _vlrTotalBaseret; }
			set
			{
				OnPropertyChanging("vlrTotalBaseret", _vlrTotalBaseret, value);
				this._vlrTotalBaseret = value;
				OnPropertyChanged("vlrTotalBaseret");
			}
		}

		[AtributoCampo(NomeCampo = "vlrtotalnretprinc", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal vlrTotalnreTprInc
		{
			get { return _vlrTotalnreTprInc; }
			set
			{
				OnPropertyChanging("vlrTotalnreTprInc", _vlrTotalnreTprInc, value);
				this._vlrTotalnreTprInc = value;
				OnPropertyChanged("vlrTotalnreTprInc");
			}
		}

		[AtributoCampo(NomeCampo = "vlrtotalnretadic", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal vlrTotalnretadic
		{
			get { return _vlrTotalnretadic; }
			set
			{
				OnPropertyChanging("vlrTotalnretadic", _vlrTotalnretadic, value);
				this._vlrTotalnretadic = value;
				OnPropertyChanged("vlrTotalnretadic");
			}
		}

		[AtributoCampo(NomeCampo = "vlrtotalretprinc", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal vlrTotalreTprInc
		{
			get { return _vlrTotalreTprInc; }
			set
			{
				OnPropertyChanging("vlrTotalreTprInc", _vlrTotalreTprInc, value);
				this._vlrTotalreTprInc = value;
				OnPropertyChanged("vlrTotalreTprInc");
			}
		}

		[AtributoCampo(NomeCampo = "vlrtotalretadic", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal vlrTotalretadic
		{
			get { return _vlrTotalretadic; }
			set
			{
				OnPropertyChanging("vlrTotalretadic", _vlrTotalretadic, value);
				this._vlrTotalretadic = value;
				OnPropertyChanged("vlrTotalretadic");
			}
		}

		[AtributoCampo(NomeCampo = "idreinfdeclaracaoeventor2099", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long idreiNFdeclaRacaoEventor2099
		{
			get { return _idreiNFdeclaRacaoEventor2099; }
			set
			{
				OnPropertyChanging("idreiNFdeclaRacaoEventor2099", _idreiNFdeclaRacaoEventor2099, value);
				this._idreiNFdeclaRacaoEventor2099 = value;
				OnPropertyChanged("idreiNFdeclaRacaoEventor2099");
			}
		}

		[AtributoCampo(NomeCampo = "idreinfdeclaracaoeventor2099rprest", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long idreiNFdeclaRacaoEventor2099rPrest
		{
			get { return _idreiNFdeclaRacaoEventor2099rPrest; }
			set
			{
				OnPropertyChanging("idreiNFdeclaRacaoEventor2099rPrest", _idreiNFdeclaRacaoEventor2099rPrest, value);
				this._idreiNFdeclaRacaoEventor2099rPrest = value;
				OnPropertyChanged("idreiNFdeclaRacaoEventor2099rPrest");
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
	}
}
