using System;

namespace DrateVio.Virtual.Types.PEF.GPSPamcary.Retornos
{
	[Serializable]
	public class PayToll
	{
	}
}
