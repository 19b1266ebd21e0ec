using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.Enums
{
	/// <summary>Whether the voucher asks the administrator to route the trip (valepedagio.roteirizar: 1 yes, 2 no).</summary>
	public enum Roteirizacao
	{
		NÃO = 2
	}
}
