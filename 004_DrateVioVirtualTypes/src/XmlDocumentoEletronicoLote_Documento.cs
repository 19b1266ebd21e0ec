using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class XmlDocumentoEletronicoLote_Documento
	{
		public string XmlDocumento { get; set; }
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public long NumeroLote { get; set; }
		public int TipoDocumento { get; set; }
		public string Uf { get; set; }
	}
}
