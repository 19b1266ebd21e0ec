using System;

namespace DrateVio.Virtual.Types.Fusion
{
	[Serializable]
	public class saveEntregaServico
	{
	}
}
