using System;

namespace DrateVio.Virtual.Types.Manutencao
{
	[Serializable]
	public class Integracaofusion_Retornows
	{
		public string Complemento { get; set; }
		public DateTime DtAlt { get; set; }
		public DateTime DtInc { get; set; }
		public bool HasRow { get; set; }
		public string MensagemRetornodetalhada { get; set; }
		public int Operacao { get; set; }
		public string XmlEnvio { get; set; }
		public string XmlRetorno { get; set; }
		public long idIntegracaofusion { get; set; }
	}
}
