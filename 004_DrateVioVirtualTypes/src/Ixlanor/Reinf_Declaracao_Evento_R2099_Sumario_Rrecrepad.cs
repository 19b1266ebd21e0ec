/*
 * Holds one summary row of six columns with the same layout as the Rcoml and Rcprb summaries. It
 * refers to a Reinf_Declaracao_Evento_R2099 row through idreinfdeclaracaoeventor2099 and has its
 * own column idreinfdeclaracaoeventor2099rrecrepad. The timestamp and both amounts are required
 * and non-nullable; the code and the keys are optional. Setters report the old value, assign, then
 * report the change.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_R2099_Sumario_Rrecrepad : BaseTypes
	{
		/// <summary>
		/// A required timestamp held as a non-nullable DateTime, so it reads DateTime.MinValue
		/// until assigned.
		/// </summary>
		private DateTime _DtInc;
		/// <summary>
		/// A required two-decimal amount; as a plain decimal it reads 0m when unset, and the setter
		/// accepts any value, including negatives.
		/// </summary>
		private decimal _vlrcrRecrepad;
		private decimal _vlrcrRecrepadsusp;
		private string _crRecrepad;
		/// <summary>
		/// Matches the key column name in Reinf_Declaracao_Evento_R2099, which links a row here to
		/// that row; a long reads 0 until set.
		/// </summary>
		private long _idreiNFdeclaRacaoEventor2099;
		private long _idreiNFdeclaRacaoEventor2099rRecrepad;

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

		[AtributoCampo(NomeCampo = "vlrcrrecrepad", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal vlrcrRecrepad
		{
			get { return _vlrcrRecrepad; }
			set
			{
				// The old value goes out before the field changes; after the assignment,
				// OnPropertyChanged reports the new state.
				OnPropertyChanging("vlrcrRecrepad", _vlrcrRecrepad, value);
				this._vlrcrRecrepad = value;
				OnPropertyChanged("vlrcrRecrepad");
			}
		}

		[AtributoCampo(NomeCampo = "vlrcrrecrepadsusp", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal vlrcrRecrepadsusp
		{
			get { return _vlrcrRecrepadsusp; }
			set
			{
				OnPropertyChanging("vlrcrRecrepadsusp", _vlrcrRecrepadsusp, value);
				this._vlrcrRecrepadsusp = value;
				OnPropertyChanged("vlrcrRecrepadsusp");
			}
		}

		[AtributoCampo(NomeCampo = "crrecrepad", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string crRecrepad
		{
			get { return _crRecrepad; }
			set
			{
				OnPropertyChanging("crRecrepad", _crRecrepad, value);
				this._crRecrepad = value;
				OnPropertyChanged("crRecrepad");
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

		[AtributoCampo(NomeCampo = "idreinfdeclaracaoeventor2099rrecrepad", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long idreiNFdeclaRacaoEventor2099rRecrepad
		{
			get { return _idreiNFdeclaRacaoEventor2099rRecrepad; }
			set
			{
				OnPropertyChanging("idreiNFdeclaRacaoEventor2099rRecrepad", _idreiNFdeclaRacaoEventor2099rRecrepad, value);
				this._idreiNFdeclaRacaoEventor2099rRecrepad = value;
				OnPropertyChanged("idreiNFdeclaRacaoEventor2099rRecrepad");
			}
		}
	}
}
