using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class PracaPedagio_DePara : BaseTypes
	{
		private int _CodigodePara;

		[AtributoCampo(NomeCampo = "codigodepara", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int CodigodePara
		{
			get { return _CodigodePara; }
			set
			{
				OnPropertyChanging("CodigodePara", _CodigodePara, value);
				this._CodigodePara = value;
				OnPropertyChanged("CodigodePara");
			}
		}
	}
}
