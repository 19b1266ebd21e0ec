using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class DocumentoEletronicoContingencia : BaseTypes
	{
		private string _ServicoVirtualContingencia;
		private DateTime? _dt_inc;

		[AtributoCampo(NomeCampo = "servicovirtualcontingencia", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ServicoVirtualContingencia
		{
			get { return _ServicoVirtualContingencia; }
			set
			{
				OnPropertyChanging("ServicoVirtualContingencia", _ServicoVirtualContingencia, value);
				this._ServicoVirtualContingencia = value;
				OnPropertyChanged("ServicoVirtualContingencia");
			}
		}

		[AtributoCampo(NomeCampo = "dt_inc", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime? dt_inc
		{
			get { return _dt_inc; }
			set
			{
				OnPropertyChanging("dt_inc", _dt_inc, value);
				this._dt_inc = value;
				OnPropertyChanged("dt_inc");
			}
		}
	}
}
