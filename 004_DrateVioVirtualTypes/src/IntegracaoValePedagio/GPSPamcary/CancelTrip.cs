using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary
{
	/// <summary>The trip cancelled, by its id (Context.CancelTrip).</summary>
	[Serializable]
	public class CancelTrip : ViagemPedagio
	{
	}
}
