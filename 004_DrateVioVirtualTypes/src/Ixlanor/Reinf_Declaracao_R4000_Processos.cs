/*
 * Holds one mapped record of amounts and identifiers in the same pattern as the other types. Each
 * column is a private field behind a property with an AtributoCampo attribute, and each setter
 * calls OnPropertyChanging with the old and new value, stores the value, then calls
 * OnPropertyChanged. Most columns are nullable decimals described as numeric with size 15 and 2
 * decimals. Twelve of them form four triples by suffix (IR, CSLL, COFINS, pp), each holding a
 * vlrBasesusp value, a vlrn value and a deposit value. Several setters pass a notification name
 * whose spelling or case differs from the property's name, so anything matching on those names
 * must use the strings the setters pass.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_R4000_Processos : BaseTypes
	{
		/// <summary>
		/// Starts at 1, matching the attribute's ValorPadrao, so every new object has key 1 until
		/// assigned, and two unsaved objects share that value.
		/// </summary>
		private long _id = 1;
		/// <summary>
		/// Nullable long with no key flag; the setter accepts any value, including null.
		/// </summary>
		private Nullable<System.Int64> _idPagamento;
		private Nullable<System.DateTime> _DataInclusao;
		private Nullable<System.DateTime> _DataAlteracao;
		/// <summary>
		/// The backing field is spelled Tpprocret, and the property that exposes it is tpProcRet.
		/// </summary>
		private Nullable<System.Int32> _Tpprocret;
		private string _nrprocret;
		private string _codsusp;
		private Nullable<System.Decimal> _vlrnRetido;
		private Nullable<System.Decimal> _vlrdepjud;
		private Nullable<System.Decimal> _vlrcmPanocal;
		private Nullable<System.Decimal> _vlrcmPanoant;
		private Nullable<System.Decimal> _vlrrendsusp;
		private Nullable<System.Decimal> _vlrBasesuspIR;
		private Nullable<System.Decimal> _vlrnIR;
		private Nullable<System.Decimal> _vlrdEPIR;
		private Nullable<System.Decimal> _vlrBasesuspCSLL;
		private Nullable<System.Decimal> _vlrnCSLL;
		private Nullable<System.Decimal> _vlrdepCSLL;
		private Nullable<System.Decimal> _vlrBasesuspCOFINS;
		private Nullable<System.Decimal> _vlrnCOFINS;
		private Nullable<System.Decimal> _vlrdepCOFINS;
		private Nullable<System.Decimal> _vlrBasesusppp;
		private Nullable<System.Decimal> _vlrnpp;
		private Nullable<System.Decimal> _vlrdeppp;
		private Nullable<System.Decimal> _nrproc;
		private Nullable<System.Int32> _indorigRec;


		[AtributoCampo(NomeCampo = "id", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = 1, DbType = DbType.Int64)]
		public long id
		{
			get { return _id; }
			set
			{
				// The id handed to OnPropertyChanging is the one still stored, so a handler
				// reading id at that point sees the old key.
				OnPropertyChanging("id", _id, value);
				this._id = value;
				OnPropertyChanged("id");
			}
		}

		[AtributoCampo(NomeCampo = "idpagamento", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public Nullable<System.Int64> idPagamento
		{
			get { return _idPagamento; }
			set
			{
				OnPropertyChanging("idPagamento", _idPagamento, value);
				this._idPagamento = value;
				OnPropertyChanged("idPagamento");
			}
		}

		/// <summary>
		/// These timestamp columns are named datainclusao and dataalteracao, whereas the other
		/// types in this namespace use dtinc and dtalt; any mapping must use the names given here.
		/// </summary>
		[AtributoCampo(NomeCampo = "datainclusao", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.DateTime)]
		public Nullable<System.DateTime> DataInclusao
		{
			get { return _DataInclusao; }
			set
			{
				OnPropertyChanging("DataInclusao", _DataInclusao, value);
				this._DataInclusao = value;
				OnPropertyChanged("DataInclusao");
			}
		}

		[AtributoCampo(NomeCampo = "dataalteracao", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.DateTime)]
		public Nullable<System.DateTime> DataAlteracao
		{
			get { return _DataAlteracao; }
			set
			{
				OnPropertyChanging("DataAlteracao", _DataAlteracao, value);
				this._DataAlteracao = value;
				OnPropertyChanged("DataAlteracao");
			}
		}

		/// <summary>
		/// The column is tpprocret and the property is tpProcRet, but the setter notifies with
		/// "Tpprocret", so an ordinal comparison against the property name will not match.
		/// </summary>
		[AtributoCampo(NomeCampo = "tpprocret", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public Nullable<System.Int32> tpProcRet
		{
			get { return _Tpprocret; }
			set
			{
				OnPropertyChanging("Tpprocret", _Tpprocret, value);
				this._Tpprocret = value;
				OnPropertyChanged("Tpprocret");
			}
		}

		/// <summary>
		/// Notifies as "nrprocret" while the property is nrProcRet. The attribute gives a
		/// 21-character width, which the setter does not enforce.
		/// </summary>
		[AtributoCampo(NomeCampo = "nrprocret", TipoSql = "varchar", TamanhoSql = 21, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string nrProcRet
		{
			get { return _nrprocret; }
			set
			{
				OnPropertyChanging("nrprocret", _nrprocret, value);
				this._nrprocret = value;
				OnPropertyChanged("nrprocret");
			}
		}

		/// <summary>
		/// Same 14-character width as codsusp in Reinf_Declaracao_Evento_R1070_Processo; the setter
		/// notifies with "codsusp", not "codSusp".
		/// </summary>
		[AtributoCampo(NomeCampo = "codsusp", TipoSql = "varchar", TamanhoSql = 14, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string codSusp
		{
			get { return _codsusp; }
			set
			{
				OnPropertyChanging("codsusp", _codsusp, value);
				this._codsusp = value;
				OnPropertyChanged("codsusp");
			}
		}

		/// <summary>
		/// Reading size 15 and 2 decimals as precision and scale gives 13 digits before the point
		/// and 2 after. So 1234567890123.45 fits, while 12345678901234.5 does not. The setter
		/// accepts any decimal, so a value that is too large or too fine passes it without error.
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrnretido", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrNRetido
		{
			get { return _vlrnRetido; }
			set
			{
				// Notified as "vlrnRetido" although the property is vlrNRetido.
				OnPropertyChanging("vlrnRetido", _vlrnRetido, value);
				this._vlrnRetido = value;
				OnPropertyChanged("vlrnRetido");
			}
		}

		/// <summary>
		/// Notified as "vlrdepjud" although the property is vlrDepJud.
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrdepjud", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrDepJud
		{
			get { return _vlrdepjud; }
			set
			{
				OnPropertyChanging("vlrdepjud", _vlrdepjud, value);
				this._vlrdepjud = value;
				OnPropertyChanged("vlrdepjud");
			}
		}

		/// <summary>
		/// The property vlrCmpAnoCal notifies with the field's spelling, "vlrcmPanocal".
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrcmpanocal", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrCmpAnoCal
		{
			get { return _vlrcmPanocal; }
			set
			{
				OnPropertyChanging("vlrcmPanocal", _vlrcmPanocal, value);
				this._vlrcmPanocal = value;
				OnPropertyChanged("vlrcmPanocal");
			}
		}

		/// <summary>
		/// The property vlrCmPanoAnt notifies as "vlrcmPanoant".
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrcmpanoant", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrCmPanoAnt
		{
			get { return _vlrcmPanoant; }
			set
			{
				OnPropertyChanging("vlrcmPanoant", _vlrcmPanoant, value);
				this._vlrcmPanoant = value;
				OnPropertyChanged("vlrcmPanoant");
			}
		}

		/// <summary>
		/// The property vlrRendSusp notifies as "vlrrendsusp". From vlrBasesuspIR through
		/// indorigRec, each notification name matches its property exactly.
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrrendsusp", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrRendSusp
		{
			get { return _vlrrendsusp; }
			set
			{
				OnPropertyChanging("vlrrendsusp", _vlrrendsusp, value);
				this._vlrrendsusp = value;
				OnPropertyChanged("vlrrendsusp");
			}
		}

		/// <summary>
		/// First of the IR triple; it shares the numeric 15 with 2 decimals description used by
		/// every amount column in this class.
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrbasesuspir", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrBasesuspIR
		{
			get { return _vlrBasesuspIR; }
			set
			{
				OnPropertyChanging("vlrBasesuspIR", _vlrBasesuspIR, value);
				this._vlrBasesuspIR = value;
				OnPropertyChanged("vlrBasesuspIR");
			}
		}

		[AtributoCampo(NomeCampo = "vlrnir", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrnIR
		{
			get { return _vlrnIR; }
			set
			{
				OnPropertyChanging("vlrnIR", _vlrnIR, value);
				this._vlrnIR = value;
				OnPropertyChanged("vlrnIR");
			}
		}

		/// <summary>
		/// Like every amount here it starts as null and stays null until set, and null and 0 are
		/// distinct values for it.
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrdepir", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrdEPIR
		{
			get { return _vlrdEPIR; }
			set
			{
				OnPropertyChanging("vlrdEPIR", _vlrdEPIR, value);
				this._vlrdEPIR = value;
				OnPropertyChanged("vlrdEPIR");
			}
		}

		/// <summary>
		/// First of the CSLL triple, laid out the same way as the IR one: vlrBasesusp, then vlrn,
		/// then the deposit value.
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrbasesuspcsll", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrBasesuspCSLL
		{
			get { return _vlrBasesuspCSLL; }
			set
			{
				OnPropertyChanging("vlrBasesuspCSLL", _vlrBasesuspCSLL, value);
				this._vlrBasesuspCSLL = value;
				OnPropertyChanged("vlrBasesuspCSLL");
			}
		}

		[AtributoCampo(NomeCampo = "vlrncsll", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrnCSLL
		{
			get { return _vlrnCSLL; }
			set
			{
				OnPropertyChanging("vlrnCSLL", _vlrnCSLL, value);
				this._vlrnCSLL = value;
				OnPropertyChanged("vlrnCSLL");
			}
		}

		[AtributoCampo(NomeCampo = "vlrdepcsll", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrdepCSLL
		{
			get { return _vlrdepCSLL; }
			set
			{
				OnPropertyChanging("vlrdepCSLL", _vlrdepCSLL, value);
				this._vlrdepCSLL = value;
				OnPropertyChanged("vlrdepCSLL");
			}
		}

		/// <summary>
		/// First of the COFINS triple, in the same order as the IR and CSLL triples.
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrbasesuspcofins", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrBasesuspCOFINS
		{
			get { return _vlrBasesuspCOFINS; }
			set
			{
				OnPropertyChanging("vlrBasesuspCOFINS", _vlrBasesuspCOFINS, value);
				this._vlrBasesuspCOFINS = value;
				OnPropertyChanged("vlrBasesuspCOFINS");
			}
		}

		[AtributoCampo(NomeCampo = "vlrncofins", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrnCOFINS
		{
			get { return _vlrnCOFINS; }
			set
			{
				OnPropertyChanging("vlrnCOFINS", _vlrnCOFINS, value);
				this._vlrnCOFINS = value;
				OnPropertyChanged("vlrnCOFINS");
			}
		}

		[AtributoCampo(NomeCampo = "vlrdepcofins", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrdepCOFINS
		{
			get { return _vlrdepCOFINS; }
			set
			{
				OnPropertyChanging("vlrdepCOFINS", _vlrdepCOFINS, value);
				this._vlrdepCOFINS = value;
				OnPropertyChanged("vlrdepCOFINS");
			}
		}

		/// <summary>
		/// First of the pp triple, and the last group of amounts in this class.
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrbasesusppp", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrBasesusppp
		{
			get { return _vlrBasesusppp; }
			set
			{
				OnPropertyChanging("vlrBasesusppp", _vlrBasesusppp, value);
				this._vlrBasesusppp = value;
				OnPropertyChanged("vlrBasesusppp");
			}
		}

		[AtributoCampo(NomeCampo = "vlrnpp", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrnpp
		{
			get { return _vlrnpp; }
			set
			{
				OnPropertyChanging("vlrnpp", _vlrnpp, value);
				this._vlrnpp = value;
				OnPropertyChanged("vlrnpp");
			}
		}

		[AtributoCampo(NomeCampo = "vlrdeppp", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> vlrdeppp
		{
			get { return _vlrdeppp; }
			set
			{
				OnPropertyChanging("vlrdeppp", _vlrdeppp, value);
				this._vlrdeppp = value;
				OnPropertyChanged("vlrdeppp");
			}
		}

		/// <summary>
		/// Unlike nrProcRet here and the nrproc of Reinf_Declaracao_Evento_R1070, this nrproc is a
		/// decimal column with 2 decimals. It holds numbers rather than text, so a value such as
		/// 12.5 is accepted as is.
		/// </summary>
		[AtributoCampo(NomeCampo = "nrproc", TipoSql = "numeric", TamanhoSql = 15, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public Nullable<System.Decimal> nrproc
		{
			get { return _nrproc; }
			set
			{
				OnPropertyChanging("nrproc", _nrproc, value);
				this._nrproc = value;
				OnPropertyChanged("nrproc");
			}
		}

		/// <summary>
		/// An int4 column held as Nullable&lt;int&gt;, so an unset value reads null rather than 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "indorigrec", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public Nullable<System.Int32> indorigRec
		{
			get { return _indorigRec; }
			set
			{
				OnPropertyChanging("indorigRec", _indorigRec, value);
				this._indorigRec = value;
				OnPropertyChanged("indorigRec");
			}
		}


	}
}
