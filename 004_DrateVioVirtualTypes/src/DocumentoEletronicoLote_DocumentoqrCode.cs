using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class DocumentoEletronicoLote_DocumentoqrCode
	{
		public DateTime DtInc { get; set; }
		public bool HasRow { get; set; }
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public int TipoDocumento { get; set; }
		public long NumeroLote { get; set; }
	}
}
