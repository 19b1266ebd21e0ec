using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster.Webhook
{
	[Serializable]
	public class SynoVel
	{
	}
}
