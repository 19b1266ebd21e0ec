using System;

namespace DrateVio.Virtual.Types.WS_Administradora.IntegracaoValePedagio.Enums
{
	/// <summary>
	/// The toll partner a voucher is paid through at its administrator (valepedagio.formapagamento), as
	/// IntegracaoValePedagio.EFrete3 numbers it: 2 SemParar, 3 MoveMais, 5 Veloe.
	/// </summary>
	public enum Administradora
	{
		SemParar = 2,
		MoveMais = 3,
		Veloe = 5
	}
}
