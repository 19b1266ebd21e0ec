using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class DocumentoEletronicoEventoRegistrado : BaseTypes
	{
		private bool _HasRow;

		[AtributoCampo(NomeCampo = "hasrow", TipoSql = "bool", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Boolean)]
		public bool HasRow
		{
			get { return _HasRow; }
			set
			{
				OnPropertyChanging("HasRow", _HasRow, value);
				this._HasRow = value;
				OnPropertyChanged("HasRow");
			}
		}
	}
}
