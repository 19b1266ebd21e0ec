using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class LogEmailEnviado
	{
		public string IdentificadorDocumento { get; set; }
		public int Sequencia { get; set; }
		public int? TipoDocumento { get; set; }
	}
}
