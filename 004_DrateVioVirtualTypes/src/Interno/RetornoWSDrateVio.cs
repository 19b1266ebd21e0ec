using System;

namespace DrateVio.Virtual.Types.Interno
{
	[Serializable]
	public class RetornoWSDrateVio
	{
	}
}
