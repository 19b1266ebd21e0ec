using System;

namespace DrateVio.Virtual.Types.PEF.GPSPamcary.Enums
{
	public enum Context
	{
		ConsultarCartao = 1,
		Router = 2
	}
}
