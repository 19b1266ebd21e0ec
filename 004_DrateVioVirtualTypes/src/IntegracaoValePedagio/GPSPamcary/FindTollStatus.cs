using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary
{
	/// <summary>The trip's toll state looked up, by its id (Context.FindTollStatus).</summary>
	[Serializable]
	public class FindTollStatus : ViagemPedagio
	{
	}
}
