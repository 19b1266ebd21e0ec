/*
 * Holds one summary row of five columns that refers to a Reinf_Declaracao_Evento_R2099 row through
 * idreinfdeclaracaoeventor2099. Its own column idreinfdeclaracaoeventor2099rtom is the one
 * Reinf_Declaracao_Evento_R2099_Sumario_Rtom_Info refers to. Only the timestamp and the amount are
 * required. Setters pass the old and new value, assign, then notify.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_R2099_Sumario_Rtom : BaseTypes
	{
		private DateTime _DtInc;
		/// <summary>
		/// A required two-decimal amount held as plain decimal, so it reads 0m if never set.
		/// </summary>
		private decimal _vlrTotalBaseret;
		private string _CnpjPrEstador;
		/// <summary>
		/// Holds the value of the matching key column in Reinf_Declaracao_Evento_R2099; 0 until
		/// assigned.
		/// </summary>
		private long _idreiNFdeclaRacaoEventor2099;
		/// <summary>
		/// Reinf_Declaracao_Evento_R2099_Sumario_Rtom_Info has a column with the same name, so Info
		/// rows are tied to a row here by holding this value.
		/// </summary>
		private long _idreiNFdeclaRacaoEventor2099rtom;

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

		[AtributoCampo(NomeCampo = "cnpjprestador", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjPrEstador
		{
			get { return _CnpjPrEstador; }
			set
			{
				OnPropertyChanging("CnpjPrEstador", _CnpjPrEstador, value);
				this._CnpjPrEstador = value;
				OnPropertyChanged("CnpjPrEstador");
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
	}
}
