using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary
{
	/// <summary>The trip looked up, by its id (Context.FindTrip).</summary>
	[Serializable]
	public class FindTrip : ViagemPedagio
	{
	}
}
