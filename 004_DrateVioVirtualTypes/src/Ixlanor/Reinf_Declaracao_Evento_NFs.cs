/*
 * Holds one document record as a serializable entity: three strings, a nullable amount, a nullable
 * date and a long id, each exposed through a property mapped to a column by AtributoCampo. Every
 * setter raises OnPropertyChanging with the old and new value, stores the value, then raises
 * OnPropertyChanged.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_NFs : BaseTypes
	{
		private string _Obs;
		private string _Seriedocto;
		/// <summary>
		/// numdocto is a string mapped to varchar, so a value like 000123 keeps its leading zeros.
		/// </summary>
		private string _numdocto;
		private decimal? _vlrBruto;
		/// <summary>
		/// A nullable DateTime on a timestamp column; it is null until set, and nothing checks that
		/// the date falls in any range.
		/// </summary>
		private DateTime? _DtEmissaoNF;
		/// <summary>
		/// A plain long, so it reads 0 until assigned; it is the only non-nullable value in this
		/// class and is not marked as a primary key.
		/// </summary>
		private long _idreiNFdeclaRacaoEventoNFs;

		[AtributoCampo(NomeCampo = "obs", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Obs
		{
			get { return _Obs; }
			set
			{
				OnPropertyChanging("Obs", _Obs, value);
				this._Obs = value;
				OnPropertyChanged("Obs");
			}
		}

		[AtributoCampo(NomeCampo = "seriedocto", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Seriedocto
		{
			get { return _Seriedocto; }
			set
			{
				OnPropertyChanging("Seriedocto", _Seriedocto, value);
				this._Seriedocto = value;
				OnPropertyChanged("Seriedocto");
			}
		}

		[AtributoCampo(NomeCampo = "numdocto", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string numdocto
		{
			get { return _numdocto; }
			set
			{
				OnPropertyChanging("numdocto", _numdocto, value);
				this._numdocto = value;
				OnPropertyChanged("numdocto");
			}
		}

		/// <summary>
		/// Decimais = 2 is declared but not applied by the setter, so 50.999 stays 50.999.
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrbruto", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrBruto
		{
			get { return _vlrBruto; }
			set
			{
				OnPropertyChanging("vlrBruto", _vlrBruto, value);
				this._vlrBruto = value;
				OnPropertyChanged("vlrBruto");
			}
		}

		[AtributoCampo(NomeCampo = "dtemissaonf", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime? DtEmissaoNF
		{
			get { return _DtEmissaoNF; }
			set
			{
				OnPropertyChanging("DtEmissaoNF", _DtEmissaoNF, value);
				this._DtEmissaoNF = value;
				OnPropertyChanged("DtEmissaoNF");
			}
		}

		[AtributoCampo(NomeCampo = "idreinfdeclaracaoeventonfs", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long idreiNFdeclaRacaoEventoNFs
		{
			get { return _idreiNFdeclaRacaoEventoNFs; }
			set
			{
				OnPropertyChanging("idreiNFdeclaRacaoEventoNFs", _idreiNFdeclaRacaoEventoNFs, value);
				this._idreiNFdeclaRacaoEventoNFs = value;
				OnPropertyChanged("idreiNFdeclaRacaoEventoNFs");
			}
		}
	}
}
