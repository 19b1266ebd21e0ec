using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class XmlDocumentoEletronicoLote
	{
		public DateTime DtInc { get; set; }
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public long NumeroLote { get; set; }
		public int TipoDocumento { get; set; }
		public string Uf { get; set; }
		public string XmlEnvio { get; set; }
		public string XmlRetornoEnvio { get; set; }
		public string XmlRetornoProcessamento { get; set; }
	}
}
