/*
 * Two integration kinds, 1 and 2; 0, the default value, names neither.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	public enum TipoIntegracao
	{
		BanriSub = 1,
		Integrado = 2
	}
}
