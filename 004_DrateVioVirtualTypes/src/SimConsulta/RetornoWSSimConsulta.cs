using System;

namespace DrateVio.Virtual.Types.SimConsulta
{
	[Serializable]
	public class RetornoWSSimConsulta
	{
	}
}
