using System;

namespace DrateVio.Virtual.Types.DMSe
{
	[Serializable]
	public class RetornoWSDMSe
	{
		public string Mensagem { get; set; }
	}
}
