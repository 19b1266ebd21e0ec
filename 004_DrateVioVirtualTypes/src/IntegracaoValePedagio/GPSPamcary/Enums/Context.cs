using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary.Enums
{
	public enum Context
	{
		CancelTrip,
		ConsultarCartao,
		FindTollStatus,
		FindTrip,
		InsertTrip,
		PayToll,
		UpdateRoute
	}
}
