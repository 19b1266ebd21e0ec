using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary
{
	/// <summary>The trip sent with its contractor, driver, departure, route and vehicles (Context.InsertTrip).</summary>
	[Serializable]
	public class InsertTrip : ViagemPedagio
	{
	}
}
