using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary
{
	/// <summary>The trip's toll set to a state, by its id (Context.UpdateTollStatus).</summary>
	[Serializable]
	public class UpdateTollStatus : ViagemPedagio
	{
	}
}
