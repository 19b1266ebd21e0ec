using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class LoteExportacaoEdi
	{
	}
}
