/*
 * Declares no members, so its only values are 0 (the default) or cast ints.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	public enum OrigemEDI
	{
	}
}
