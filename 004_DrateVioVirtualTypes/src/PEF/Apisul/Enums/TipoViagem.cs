using System;

namespace DrateVio.Virtual.Types.PEF.Apisul.Enums
{
	/// <summary>The kind of trip declared to Apisul (ViagemWs.Tipo of the declaration file).</summary>
	public enum TipoViagem
	{
		Assistida = 1
	}
}
