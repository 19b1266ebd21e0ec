using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class LoteExportacaoEdi
	{
		public int Sequencia { get; set; }
	}
}
