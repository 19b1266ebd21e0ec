using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class ManifestoEletronico
	{
		public bool HasRow { get; set; }
		public string QrCodeMDFe { get; set; }
	}
}
