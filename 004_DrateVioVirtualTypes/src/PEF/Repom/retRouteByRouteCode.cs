using System;

namespace DrateVio.Virtual.Types.PEF.Repom
{
	[Serializable]
	public class retRouteByRouteCode
	{
	}
}
