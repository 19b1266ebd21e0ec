/*
 * Holds one summary row of six columns that mirrors the Rcoml summary in shape. It refers to a
 * Reinf_Declaracao_Evento_R2099 row through idreinfdeclaracaoeventor2099 and has its own column
 * idreinfdeclaracaoeventor2099rcprb. The timestamp and the two amounts are marked required and use
 * non-nullable types; the code string and both keys are optional. Each setter passes the old and
 * new value before assigning, then reports the change.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_R2099_Sumario_Rcprb : BaseTypes
	{
		/// <summary>
		/// Non-nullable, so it reads DateTime.MinValue until set, even though the column is
		/// required.
		/// </summary>
		private DateTime _DtInc;
		/// <summary>
		/// Both amounts are required two-decimal numeric columns held as plain decimal, so an unset
		/// amount reads 0m; no setter checks the sign or range.
		/// </summary>
		private decimal _vlrcrcprb;
		private decimal _vlrcrcprbsusp;
		private string _crcprb;
		/// <summary>
		/// Holds the value of the column of the same name in Reinf_Declaracao_Evento_R2099; an
		/// unassigned value reads 0, not null.
		/// </summary>
		private long _idreiNFdeclaRacaoEventor2099;
		private long _idreiNFdeclaRacaoEventor2099rcprb;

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

		[AtributoCampo(NomeCampo = "vlrcrcprb", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal vlrcrcprb
		{
			get { return _vlrcrcprb; }
			set
			{
				// The literal must equal the property name; it is not derived from it, so a rename
				// that skips this line leaves a stale name.
				OnPropertyChanging("vlrcrcprb", _vlrcrcprb, value);
				this._vlrcrcprb = value;
				OnPropertyChanged("vlrcrcprb");
			}
		}

		[AtributoCampo(NomeCampo = "vlrcrcprbsusp", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal vlrcrcprbsusp
		{
			get { return _vlrcrcprbsusp; }
			set
			{
				OnPropertyChanging("vlrcrcprbsusp", _vlrcrcprbsusp, value);
				this._vlrcrcprbsusp = value;
				OnPropertyChanged("vlrcrcprbsusp");
			}
		}

		[AtributoCampo(NomeCampo = "crcprb", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string crcprb
		{
			get { return _crcprb; }
			set
			{
				OnPropertyChanging("crcprb", _crcprb, value);
				this._crcprb = value;
				OnPropertyChanged("crcprb");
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

		[AtributoCampo(NomeCampo = "idreinfdeclaracaoeventor2099rcprb", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long idreiNFdeclaRacaoEventor2099rcprb
		{
			get { return _idreiNFdeclaRacaoEventor2099rcprb; }
			set
			{
				OnPropertyChanging("idreiNFdeclaRacaoEventor2099rcprb", _idreiNFdeclaRacaoEventor2099rcprb, value);
				this._idreiNFdeclaRacaoEventor2099rcprb = value;
				OnPropertyChanged("idreiNFdeclaRacaoEventor2099rcprb");
			}
		}
	}
}
