/*
 * No member is 0, so default(Integradora) matches no name.
 */
using System;

namespace DrateVio.Virtual.Types.NFSe.Enums
{
	public enum Integradora
	{
		G2KA = 1,
		Invoicy = 2
	}
}
