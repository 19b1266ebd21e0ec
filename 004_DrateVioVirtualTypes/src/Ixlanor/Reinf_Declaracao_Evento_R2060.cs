using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_R2060 : BaseTypes
	{
		private string _nrinscestab;
		private int? _vlrRecbrutATotal;
		private int? _vlrcpapurTotal;
		private int? _vlrcprbsuspTotal;
		private string _Tpinscestab;

		[AtributoCampo(NomeCampo = "nrinscestab", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string nrinscestab
		{
			get { return _nrinscestab; }
			set
			{
				OnPropertyChanging("nrinscestab", _nrinscestab, value);
				this._nrinscestab = value;
				OnPropertyChanged("nrinscestab");
			}
		}

		[AtributoCampo(NomeCampo = "vlrrecbrutatotal", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? vlrRecbrutATotal
		{
			get { return _vlrRecbrutATotal; }
			set
			{
				OnPropertyChanging("vlrRecbrutATotal", _vlrRecbrutATotal, value);
				this._vlrRecbrutATotal = value;
				OnPropertyChanged("vlrRecbrutATotal");
			}
		}

		[AtributoCampo(NomeCampo = "vlrcpapurtotal", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? vlrcpapurTotal
		{
			get { return _vlrcpapurTotal; }
			set
			{
				OnPropertyChanging("vlrcpapurTotal", _vlrcpapurTotal, value);
				this._vlrcpapurTotal = value;
				OnPropertyChanged("vlrcpapurTotal");
			}
		}

		[AtributoCampo(NomeCampo = "vlrcprbsusptotal", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? vlrcprbsuspTotal
		{
			get { return _vlrcprbsuspTotal; }
			set
			{
				OnPropertyChanging("vlrcprbsuspTotal", _vlrcprbsuspTotal, value);
				this._vlrcprbsuspTotal = value;
				OnPropertyChanged("vlrcprbsuspTotal");
			}
		}

		[AtributoCampo(NomeCampo = "tpinscestab", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Tpinscestab
		{
			get { return _Tpinscestab; }
			set
			{
				OnPropertyChanging("Tpinscestab", _Tpinscestab, value);
				this._Tpinscestab = value;
				OnPropertyChanged("Tpinscestab");
			}
		}
	}
}
