/*
 * Holds one adjustment record as a serializable entity with five properties, each backed by a
 * private field and mapped to a column by AtributoCampo. Each setter calls OnPropertyChanging with
 * the old and new value, stores the value, then calls OnPropertyChanged, in that order. This class
 * has no id property.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_Ajuste : BaseTypes
	{
		private decimal? _vlrAjuste;
		private string _DescAjuste;
		private DateTime? _DtAjuste;
		private string _TpAjuste;
		private string _codAjuste;

		/// <summary>
		/// Decimais = 2 is only metadata at this level: the setter stores the decimal as given, so
		/// 12.345 stays 12.345 in the field.
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrajuste", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrAjuste
		{
			get { return _vlrAjuste; }
			set
			{
				OnPropertyChanging("vlrAjuste", _vlrAjuste, value);
				this._vlrAjuste = value;
				OnPropertyChanged("vlrAjuste");
			}
		}

		[AtributoCampo(NomeCampo = "descajuste", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string DescAjuste
		{
			get { return _DescAjuste; }
			set
			{
				OnPropertyChanging("DescAjuste", _DescAjuste, value);
				this._DescAjuste = value;
				OnPropertyChanged("DescAjuste");
			}
		}

		/// <summary>
		/// A nullable DateTime mapped to a timestamp column; it reads null until set, and the
		/// setter does not check the value's Kind or range.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtajuste", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime? DtAjuste
		{
			get { return _DtAjuste; }
			set
			{
				OnPropertyChanging("DtAjuste", _DtAjuste, value);
				this._DtAjuste = value;
				OnPropertyChanged("DtAjuste");
			}
		}

		[AtributoCampo(NomeCampo = "tpajuste", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string TpAjuste
		{
			get { return _TpAjuste; }
			set
			{
				OnPropertyChanging("TpAjuste", _TpAjuste, value);
				this._TpAjuste = value;
				OnPropertyChanged("TpAjuste");
			}
		}

		[AtributoCampo(NomeCampo = "codajuste", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string codAjuste
		{
			get { return _codAjuste; }
			set
			{
				OnPropertyChanging("codAjuste", _codAjuste, value);
				this._codAjuste = value;
				OnPropertyChanged("codAjuste");
			}
		}
	}
}
