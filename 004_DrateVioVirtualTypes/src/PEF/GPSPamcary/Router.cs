using System;

namespace DrateVio.Virtual.Types.PEF.GPSPamcary
{
	[Serializable]
	public class Router
	{
	}
}
