using System;

namespace DrateVio.Virtual.Types.PEF.GPSPamcary.Enums
{
	/// <summary>GPS Pamcary's operations; the member's name is the context sent (Pamcard.GetContext).</summary>
	public enum Context
	{
		ConsultarCartao = 1,
		Router = 2,
		InsertFreightContract = 3,
		UpdateFreightContract = 4,
		FindFreightContract = 5,
		CancelFreightContract = 6,
		CloseFreightContract = 7,
		InsertTrip = 8,
		UpdateTrip = 9,
		FindTrip = 10,
		PayParcel = 11,
		UpdateParcelStatus = 12,
		FindParcel = 13,
		FindRntrc = 14,
		InsertRoute = 15,
		InsertTagAdhesion = 16
	}
}
