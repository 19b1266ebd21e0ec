/*
 * Holds one event-declaration record as a serializable entity whose thirteen private fields each
 * back one public property. Every property has an AtributoCampo attribute that gives its lowercase
 * column name, SQL type, DbType, decimals and whether the column is required. None of them is
 * marked as a primary key. Reading a property returns its field directly. Writing one calls the
 * inherited OnPropertyChanging with the property name, the old value and the new value, then
 * stores the value, then calls OnPropertyChanged with the name. No constructor is declared, so a
 * new instance starts with every field at its type default.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	/// <summary>
	/// Runtime serialization of this type captures the private backing fields, not the properties,
	/// and it fails unless BaseTypes is serializable as well.
	/// </summary>
	[Serializable()]
	public class Reinf_Declaracao_Evento : BaseTypes
	{
		/// <summary>
		/// A plain int, so an unassigned record reports 0 rather than no value; its column is
		/// marked required.
		/// </summary>
		private int _SituacaoEvento;
		/// <summary>
		/// Nullable, so null can stand for an absent value, which matches Obrigatorio = false on
		/// its column.
		/// </summary>
		private int? _TipoAmbiente;
		private string _TipoEvento;
		private string _Tpinsc;
		private string _indretif;
		private string _nrReciboEvento;
		private string _nrReciboretif;
		private string _nrinscContribuinte;
		private string _perapur;
		private string _procEmi;
		private string _verproc;
		private string _idEvento;
		/// <summary>
		/// A plain long that reads 0 until set; its column is required but has PrimaryKey = false,
		/// so the attribute alone does not mark it as the key.
		/// </summary>
		private long _idreiNFdeclaRacaoEvento;

		/// <summary>
		/// Each NomeCampo is a literal holding the property name in lowercase; for example,
		/// idreiNFdeclaRacaoEvento maps to idreinfdeclaracaoevento. Renaming a property leaves its
		/// column name unchanged unless this string is edited too.
		/// </summary>
		[AtributoCampo(NomeCampo = "situacaoevento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int SituacaoEvento
		{
			get { return _SituacaoEvento; }
			set
			{
				// Called before the field is overwritten, so the hook can still read the old value
				// from the field as well as from its argument. The name is a string literal, so it
				// must be kept in step with the property name by hand.
				OnPropertyChanging("SituacaoEvento", _SituacaoEvento, value);
				this._SituacaoEvento = value;
				// Called after the store, so anything that reads SituacaoEvento from here gets the
				// new value. Assigning the same value again still makes both calls, because no
				// equality check is done.
				OnPropertyChanged("SituacaoEvento");
			}
		}

		[AtributoCampo(NomeCampo = "tipoambiente", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? TipoAmbiente
		{
			get { return _TipoAmbiente; }
			set
			{
				OnPropertyChanging("TipoAmbiente", _TipoAmbiente, value);
				this._TipoAmbiente = value;
				OnPropertyChanged("TipoAmbiente");
			}
		}

		/// <summary>
		/// The varchar columns here declare TamanhoSql = 0, and the setter itself accepts null,
		/// empty or a string of any length without checks.
		/// </summary>
		[AtributoCampo(NomeCampo = "tipoevento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string TipoEvento
		{
			get { return _TipoEvento; }
			set
			{
				OnPropertyChanging("TipoEvento", _TipoEvento, value);
				this._TipoEvento = value;
				OnPropertyChanged("TipoEvento");
			}
		}

		[AtributoCampo(NomeCampo = "tpinsc", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Tpinsc
		{
			get { return _Tpinsc; }
			set
			{
				OnPropertyChanging("Tpinsc", _Tpinsc, value);
				this._Tpinsc = value;
				OnPropertyChanged("Tpinsc");
			}
		}

		[AtributoCampo(NomeCampo = "indretif", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string indretif
		{
			get { return _indretif; }
			set
			{
				OnPropertyChanging("indretif", _indretif, value);
				this._indretif = value;
				OnPropertyChanged("indretif");
			}
		}

		[AtributoCampo(NomeCampo = "nrreciboevento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string nrReciboEvento
		{
			get { return _nrReciboEvento; }
			set
			{
				OnPropertyChanging("nrReciboEvento", _nrReciboEvento, value);
				this._nrReciboEvento = value;
				OnPropertyChanged("nrReciboEvento");
			}
		}

		[AtributoCampo(NomeCampo = "nrreciboretif", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string nrReciboretif
		{
			get { return _nrReciboretif; }
			set
			{
				OnPropertyChanging("nrReciboretif", _nrReciboretif, value);
				this._nrReciboretif = value;
				OnPropertyChanged("nrReciboretif");
			}
		}

		[AtributoCampo(NomeCampo = "nrinsccontribuinte", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string nrinscContribuinte
		{
			get { return _nrinscContribuinte; }
			set
			{
				OnPropertyChanging("nrinscContribuinte", _nrinscContribuinte, value);
				this._nrinscContribuinte = value;
				OnPropertyChanged("nrinscContribuinte");
			}
		}

		[AtributoCampo(NomeCampo = "perapur", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string perapur
		{
			get { return _perapur; }
			set
			{
				OnPropertyChanging("perapur", _perapur, value);
				this._perapur = value;
				OnPropertyChanged("perapur");
			}
		}

		[AtributoCampo(NomeCampo = "procemi", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string procEmi
		{
			get { return _procEmi; }
			set
			{
				OnPropertyChanging("procEmi", _procEmi, value);
				this._procEmi = value;
				OnPropertyChanged("procEmi");
			}
		}

		[AtributoCampo(NomeCampo = "verproc", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string verproc
		{
			get { return _verproc; }
			set
			{
				OnPropertyChanging("verproc", _verproc, value);
				this._verproc = value;
				OnPropertyChanged("verproc");
			}
		}

		[AtributoCampo(NomeCampo = "idevento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string idEvento
		{
			get { return _idEvento; }
			set
			{
				OnPropertyChanging("idEvento", _idEvento, value);
				this._idEvento = value;
				OnPropertyChanged("idEvento");
			}
		}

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
	}
}
