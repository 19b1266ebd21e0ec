/*
 * Holds one summary row of six columns. It is tied to a Reinf_Declaracao_Evento_R2099 row through
 * idreinfdeclaracaoeventor2099 and has its own int8 column idreinfdeclaracaoeventor2099rcoml. The
 * date and both amounts are marked Obrigatorio and use non-nullable types; the text code and both
 * key columns are not required. Setters notify before and after each assignment, passing the old
 * value first.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_R2099_Sumario_Rcoml : BaseTypes
	{
		/// <summary>
		/// DateTime cannot be null; a required dtinc that was never set still holds
		/// DateTime.MinValue.
		/// </summary>
		private DateTime _DtInc;
		/// <summary>
		/// Required, so non-nullable: an amount that was never assigned reads 0m instead of null,
		/// and the attribute records two decimals for the numeric column.
		/// </summary>
		private decimal _vlrcrComl;
		private decimal _vlrcrComlsusp;
		private string _crComl;
		/// <summary>
		/// Same column name as the key column in Reinf_Declaracao_Evento_R2099; a row here is tied
		/// to that row by holding the same value.
		/// </summary>
		private long _idreiNFdeclaRacaoEventor2099;
		private long _idreiNFdeclaRacaoEventor2099rComl;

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

		[AtributoCampo(NomeCampo = "vlrcrcoml", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal vlrcrComl
		{
			get { return _vlrcrComl; }
			set
			{
				// _vlrcrComl is passed before it is overwritten, so the base sees both amounts in
				// one call, for example 100.00 as old and 150.00 as new.
				OnPropertyChanging("vlrcrComl", _vlrcrComl, value);
				this._vlrcrComl = value;
				OnPropertyChanged("vlrcrComl");
			}
		}

		[AtributoCampo(NomeCampo = "vlrcrcomlsusp", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal vlrcrComlsusp
		{
			get { return _vlrcrComlsusp; }
			set
			{
				OnPropertyChanging("vlrcrComlsusp", _vlrcrComlsusp, value);
				this._vlrcrComlsusp = value;
				OnPropertyChanged("vlrcrComlsusp");
			}
		}

		[AtributoCampo(NomeCampo = "crcoml", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string crComl
		{
			get { return _crComl; }
			set
			{
				OnPropertyChanging("crComl", _crComl, value);
				this._crComl = value;
				OnPropertyChanged("crComl");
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

		[AtributoCampo(NomeCampo = "idreinfdeclaracaoeventor2099rcoml", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long idreiNFdeclaRacaoEventor2099rComl
		{
			get { return _idreiNFdeclaRacaoEventor2099rComl; }
			set
			{
				OnPropertyChanging("idreiNFdeclaRacaoEventor2099rComl", _idreiNFdeclaRacaoEventor2099rComl, value);
				this._idreiNFdeclaRacaoEventor2099rComl = value;
				OnPropertyChanged("idreiNFdeclaRacaoEventor2099rComl");
			}
		}
	}
}
