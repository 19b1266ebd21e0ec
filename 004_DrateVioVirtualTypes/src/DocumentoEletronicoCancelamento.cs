using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class DocumentoEletronicoCancelamento
	{
		public bool HasRow { get; set; }
		public string XmlEnvio { get; set; }
		public string XmlRetornoProcessamento { get; set; }
	}
}
