using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class DocumentoEletronicoEventoRegistrado : BaseTypes
	{
		private bool _HasRow;

		public bool HasRow
		{
			get { return _HasRow; }
			set { _HasRow = value; }
		}
	}
}
