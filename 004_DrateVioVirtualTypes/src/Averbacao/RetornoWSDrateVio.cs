using System;

namespace DrateVio.Virtual.Types.Averbacao
{
	[Serializable]
	public class RetornoWSDrateVio
	{
	}
}
