using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>The kind of a branch's parameters (filial_parametro.parametro).</summary>
	public enum ParametroFilial
	{
		NFSe = 1
	}
}
