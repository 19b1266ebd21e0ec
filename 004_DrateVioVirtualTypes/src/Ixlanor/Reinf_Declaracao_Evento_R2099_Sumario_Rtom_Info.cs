/*
 * Holds one detail row of six columns that refers to a Reinf_Declaracao_Evento_R2099_Sumario_Rtom
 * row through idreinfdeclaracaoeventor2099rtom, not to the R2099 row directly. It has its own
 * column idreinfdeclaracaoeventor2099rtominfo. The timestamp and both amounts are required and
 * non-nullable; the code and keys are optional. Each setter notifies with the old and new value,
 * assigns, then notifies again.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_R2099_Sumario_Rtom_Info : BaseTypes
	{
		/// <summary>
		/// Non-nullable, so a required dtinc that was never assigned reads DateTime.MinValue.
		/// </summary>
		private DateTime _DtInc;
		/// <summary>
		/// Both amounts are required two-decimal numeric columns; unset, they read 0m, and no
		/// setter limits their range.
		/// </summary>
		private decimal _vlrCRTom;
		private decimal _vlrCRTomsusp;
		private string _CRTom;
		/// <summary>
		/// Shares its column name with the own key column of
		/// Reinf_Declaracao_Evento_R2099_Sumario_Rtom; reaching the R2099 row goes through that
		/// row's idreinfdeclaracaoeventor2099.
		/// </summary>
		private long _idreiNFdeclaRacaoEventor2099rtom;
		/// <summary>
		/// This row's own int8 column; a long cannot be null, so it reads 0 until assigned.
		/// </summary>
		private long _idreiNFdeclaRacaoEventor2099rtomiNFo;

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

		[AtributoCampo(NomeCampo = "vlrcrtom", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal vlrCRTom
		{
			get { return _vlrCRTom; }
			set
			{
				OnPropertyChanging("vlrCRTom", _vlrCRTom, value);
				this._vlrCRTom = value;
				OnPropertyChanged("vlrCRTom");
			}
		}

		[AtributoCampo(NomeCampo = "vlrcrtomsusp", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal vlrCRTomsusp
		{
			get { return _vlrCRTomsusp; }
			set
			{
				OnPropertyChanging("vlrCRTomsusp", _vlrCRTomsusp, value);
				this._vlrCRTomsusp = value;
				OnPropertyChanged("vlrCRTomsusp");
			}
		}

		[AtributoCampo(NomeCampo = "crtom", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CRTom
		{
			get { return _CRTom; }
			set
			{
				OnPropertyChanging("CRTom", _CRTom, value);
				this._CRTom = value;
				OnPropertyChanged("CRTom");
			}
		}

		[AtributoCampo(NomeCampo = "idreinfdeclaracaoeventor2099rtom", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long idreiNFdeclaRacaoEventor2099rtom
		{
			get { return _idreiNFdeclaRacaoEventor2099rtom; }
			set
			{
				OnPropertyChanging("idreiNFdeclaRacaoEventor2099rtom", _idreiNFdeclaRacaoEventor2099rtom, value);
				this._idreiNFdeclaRacaoEventor2099rtom = value;
				OnPropertyChanged("idreiNFdeclaRacaoEventor2099rtom");
			}
		}

		[AtributoCampo(NomeCampo = "idreinfdeclaracaoeventor2099rtominfo", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long idreiNFdeclaRacaoEventor2099rtomiNFo
		{
			get { return _idreiNFdeclaRacaoEventor2099rtomiNFo; }
			set
			{
				OnPropertyChanging("idreiNFdeclaRacaoEventor2099rtomiNFo", _idreiNFdeclaRacaoEventor2099rtomiNFo, value);
				this._idreiNFdeclaRacaoEventor2099rtomiNFo = value;
				OnPropertyChanged("idreiNFdeclaRacaoEventor2099rtomiNFo");
			}
		}
	}
}
