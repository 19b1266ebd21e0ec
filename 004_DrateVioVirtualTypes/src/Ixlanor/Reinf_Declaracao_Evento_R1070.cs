/*
 * Holds one record of a mapped table as an object that reports its own changes. Each column is a
 * private field behind a property, and the property's AtributoCampo attribute gives the column
 * name, SQL type, size, key flag and required flag. Every setter passes the property name with the
 * old and new value to OnPropertyChanging, stores the value, then calls OnPropertyChanged; both
 * calls come from BaseTypes. The record also carries a list of
 * Reinf_Declaracao_Evento_R1070_Processo objects, and that list has no attribute, so it is not one
 * of the described columns.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_R1070 : BaseTypes
	{
		/// <summary>
		/// Stays null until ChildProcesso is first read, so a record that never touches its
		/// children allocates no list.
		/// </summary>
		private List<Reinf_Declaracao_Evento_R1070_Processo> childProcesso;
		private long _idreiNFdeclaRacaoEventor1070;
		private long _idreiNFdeclaRacaoEvento;
		private Nullable<System.DateTime> _DtInc;
		private Nullable<System.DateTime> _DtAlt;
		private Nullable<System.Int32> _Tpproc;
		private string _nrproc;
		private string _inivalid;
		private string _Fimvalid;
		private Nullable<System.Int32> _indautoria;
		private string _Ufvara;
		private Nullable<System.Int32> _codmunic;
		private string _idvara;

		/// <summary>
		/// The getter never returns null: it creates and keeps an empty list on first read, and if
		/// the setter is given null the next read creates a fresh empty list. Items added to the
		/// returned list land in this record directly, because the getter returns the stored list
		/// itself.
		/// </summary>
		public List<Reinf_Declaracao_Evento_R1070_Processo> ChildProcesso
		{
			get
			{
				if (childProcesso == null)
				{
					childProcesso = new List<Reinf_Declaracao_Evento_R1070_Processo>();
				}
				return childProcesso;
			}
			set { this.childProcesso = value; }
		}

		/// <summary>
		/// The only property here flagged PrimaryKey; it is a plain long, so it reads 0 until
		/// assigned.
		/// </summary>
		[AtributoCampo(NomeCampo = "idreinfdeclaracaoeventor1070", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
		public long idreiNFdeclaRacaoEventor1070
		{
			get { return _idreiNFdeclaRacaoEventor1070; }
			set
			{
				// OnPropertyChanging runs before the store, so during that call the field still
				// holds the old value. There is no equality check, so assigning the same value
				// still makes both calls.
				OnPropertyChanging("idreiNFdeclaRacaoEventor1070", _idreiNFdeclaRacaoEventor1070, value);
				this._idreiNFdeclaRacaoEventor1070 = value;
				OnPropertyChanged("idreiNFdeclaRacaoEventor1070");
			}
		}

		/// <summary>
		/// Required like the key but not part of it; being a long, an unset value reads 0, never
		/// null.
		/// </summary>
		[AtributoCampo(NomeCampo = "idreinfdeclaracaoevento", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
		public long idreiNFdeclaRacaoEvento
		{
			get { return _idreiNFdeclaRacaoEvento; }
			set
			{
				OnPropertyChanging("idreiNFdeclaRacaoEvento", _idreiNFdeclaRacaoEvento, value);
				this._idreiNFdeclaRacaoEvento = value;
				OnPropertyChanged("idreiNFdeclaRacaoEvento");
			}
		}

		/// <summary>
		/// Nullable and not required, so null is a valid state for this column, unlike the two long
		/// ids.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtinc", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.DateTime)]
		public Nullable<System.DateTime> DtInc
		{
			get { return _DtInc; }
			set
			{
				OnPropertyChanging("DtInc", _DtInc, value);
				this._DtInc = value;
				OnPropertyChanged("DtInc");
			}
		}

		[AtributoCampo(NomeCampo = "dtalt", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.DateTime)]
		public Nullable<System.DateTime> DtAlt
		{
			get { return _DtAlt; }
			set
			{
				OnPropertyChanging("DtAlt", _DtAlt, value);
				this._DtAlt = value;
				OnPropertyChanged("DtAlt");
			}
		}

		[AtributoCampo(NomeCampo = "tpproc", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public Nullable<System.Int32> Tpproc
		{
			get { return _Tpproc; }
			set
			{
				OnPropertyChanging("Tpproc", _Tpproc, value);
				this._Tpproc = value;
				OnPropertyChanged("Tpproc");
			}
		}

		/// <summary>
		/// The attribute describes a 21-character column, but the setter does not check length, so
		/// a longer string is kept in memory unchanged.
		/// </summary>
		[AtributoCampo(NomeCampo = "nrproc", TipoSql = "varchar", TamanhoSql = 21, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string nrproc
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
		/// Described as 7 characters wide, like Fimvalid; neither setter checks the other, so any
		/// pair of strings is accepted.
		/// </summary>
		[AtributoCampo(NomeCampo = "inivalid", TipoSql = "varchar", TamanhoSql = 7, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string inivalid
		{
			get { return _inivalid; }
			set
			{
				OnPropertyChanging("inivalid", _inivalid, value);
				this._inivalid = value;
				OnPropertyChanged("inivalid");
			}
		}

		[AtributoCampo(NomeCampo = "fimvalid", TipoSql = "varchar", TamanhoSql = 7, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Fimvalid
		{
			get { return _Fimvalid; }
			set
			{
				OnPropertyChanging("Fimvalid", _Fimvalid, value);
				this._Fimvalid = value;
				OnPropertyChanged("Fimvalid");
			}
		}

		[AtributoCampo(NomeCampo = "indautoria", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public Nullable<System.Int32> indautoria
		{
			get { return _indautoria; }
			set
			{
				OnPropertyChanging("indautoria", _indautoria, value);
				this._indautoria = value;
				OnPropertyChanged("indautoria");
			}
		}

		/// <summary>
		/// Two-character column; the setter stores null, empty or longer strings as given.
		/// </summary>
		[AtributoCampo(NomeCampo = "ufvara", TipoSql = "varchar", TamanhoSql = 2, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Ufvara
		{
			get { return _Ufvara; }
			set
			{
				OnPropertyChanging("Ufvara", _Ufvara, value);
				this._Ufvara = value;
				OnPropertyChanged("Ufvara");
			}
		}

		/// <summary>
		/// An int4 column held as Nullable&lt;int&gt;, so null means no value rather than 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "codmunic", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public Nullable<System.Int32> codmunic
		{
			get { return _codmunic; }
			set
			{
				OnPropertyChanging("codmunic", _codmunic, value);
				this._codmunic = value;
				OnPropertyChanged("codmunic");
			}
		}

		[AtributoCampo(NomeCampo = "idvara", TipoSql = "varchar", TamanhoSql = 4, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string idvara
		{
			get { return _idvara; }
			set
			{
				OnPropertyChanging("idvara", _idvara, value);
				this._idvara = value;
				OnPropertyChanged("idvara");
			}
		}


	}
}
