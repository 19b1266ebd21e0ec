using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary
{
	/// <summary>The trip's tolls paid, by its id (Context.PayToll).</summary>
	[Serializable]
	public class PayToll : ViagemPedagio
	{
	}
}
