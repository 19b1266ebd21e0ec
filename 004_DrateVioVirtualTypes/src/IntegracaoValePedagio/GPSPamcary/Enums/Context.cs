/*
 * Numbers seven operations 1 to 7 in alphabetical order; default(Context), which is 0, names none
 * of them.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary.Enums
{
	public enum Context
	{
		CancelTrip = 1,
		ConsultarCartao = 2,
		FindTollStatus = 3,
		FindTrip = 4,
		InsertTrip = 5,
		PayToll = 6,
		UpdateRoute = 7
	}
}
