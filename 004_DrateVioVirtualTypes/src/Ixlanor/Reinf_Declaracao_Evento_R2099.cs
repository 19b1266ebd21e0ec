/*
 * Holds one row of eleven text columns and one int8 column, mapped through AtributoCampo
 * attributes whose NomeCampo is the lowercase spelling of each property name. The column
 * idreinfdeclaracaoeventor2099 also appears in five of the Sumario types, so their rows can be
 * matched to a row here by equal value. Each setter calls OnPropertyChanging with the old and new
 * value, assigns, then calls OnPropertyChanged. The setter itself never compares the two values,
 * so assigning the same value again still makes both calls.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_R2099 : BaseTypes
	{
		/// <summary>
		/// Every string field starts as null, and no attribute in this class sets Obrigatorio, so a
		/// row built here may leave any of them unset.
		/// </summary>
		private string _ComSemmovto;
		private string _Cpfresp;
		private string _Email;
		private string _Telefone;
		private string _evtComprod;
		private string _evtServpr;
		private string _evtServtm;
		private string _evtassdesPRec;
		private string _evtassdesPrep;
		private string _evtcprb;
		/// <summary>
		/// A non-nullable long: until assigned it holds 0, which cannot be told apart from a stored
		/// 0, even though its attribute marks it as neither required nor a primary key.
		/// </summary>
		private long _idreiNFdeclaRacaoEventor2099;
		private string _nmresp;

		/// <summary>
		/// The attribute is metadata only, and nothing in this class reads it. Changing NomeCampo
		/// or TipoSql here changes no behaviour of the property itself, only what the attribute
		/// reports.
		/// </summary>
		[AtributoCampo(NomeCampo = "comsemmovto", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ComSemmovto
		{
			get { return _ComSemmovto; }
			set
			{
				// The notification names are literals equal to the property name, not the
				// lowercase NomeCampo; keep them identical when renaming a property.
				OnPropertyChanging("ComSemmovto", _ComSemmovto, value);
				this._ComSemmovto = value;
				OnPropertyChanged("ComSemmovto");
			}
		}

		[AtributoCampo(NomeCampo = "cpfresp", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Cpfresp
		{
			get { return _Cpfresp; }
			set
			{
				OnPropertyChanging("Cpfresp", _Cpfresp, value);
				this._Cpfresp = value;
				OnPropertyChanged("Cpfresp");
			}
		}

		[AtributoCampo(NomeCampo = "email", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Email
		{
			get { return _Email; }
			set
			{
				OnPropertyChanging("Email", _Email, value);
				this._Email = value;
				OnPropertyChanged("Email");
			}
		}

		[AtributoCampo(NomeCampo = "telefone", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Telefone
		{
			get { return _Telefone; }
			set
			{
				OnPropertyChanging("Telefone", _Telefone, value);
				this._Telefone = value;
				OnPropertyChanged("Telefone");
			}
		}

		[AtributoCampo(NomeCampo = "evtcomprod", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string evtComprod
		{
			get { return _evtComprod; }
			set
			{
				OnPropertyChanging("evtComprod", _evtComprod, value);
				this._evtComprod = value;
				OnPropertyChanged("evtComprod");
			}
		}

		[AtributoCampo(NomeCampo = "evtservpr", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string evtServpr
		{
			get { return _evtServpr; }
			set
			{
				OnPropertyChanging("evtServpr", _evtServpr, value);
				this._evtServpr = value;
				OnPropertyChanged("evtServpr");
			}
		}

		[AtributoCampo(NomeCampo = "evtservtm", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string evtServtm
		{
			get { return _evtServtm; }
			set
			{
				OnPropertyChanging("evtServtm", _evtServtm, value);
				this._evtServtm = value;
				OnPropertyChanged("evtServtm");
			}
		}

		[AtributoCampo(NomeCampo = "evtassdesprec", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string evtassdesPRec
		{
			get { return _evtassdesPRec; }
			set
			{
				OnPropertyChanging("evtassdesPRec", _evtassdesPRec, value);
				this._evtassdesPRec = value;
				OnPropertyChanged("evtassdesPRec");
			}
		}

		[AtributoCampo(NomeCampo = "evtassdesprep", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string evtassdesPrep
		{
			get { return _evtassdesPrep; }
			set
			{
				OnPropertyChanging("evtassdesPrep", _evtassdesPrep, value);
				this._evtassdesPrep = value;
				OnPropertyChanged("evtassdesPrep");
			}
		}

		[AtributoCampo(NomeCampo = "evtcprb", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string evtcprb
		{
			get { return _evtcprb; }
			set
			{
				OnPropertyChanging("evtcprb", _evtcprb, value);
				this._evtcprb = value;
				OnPropertyChanged("evtcprb");
			}
		}

		/// <summary>
		/// The column string idreinfdeclaracaoeventor2099 is the same one used in the Sumario
		/// types' attributes, whatever the casing of the property name.
		/// </summary>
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

		[AtributoCampo(NomeCampo = "nmresp", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string nmresp
		{
			get { return _nmresp; }
			set
			{
				// _nmresp is passed before the next line overwrites it, so OnPropertyChanging sees
				// the prior value; swapping these two lines would pass the new value as both old
				// and new.
				OnPropertyChanging("nmresp", _nmresp, value);
				this._nmresp = value;
				OnPropertyChanged("nmresp");
			}
		}
	}
}
