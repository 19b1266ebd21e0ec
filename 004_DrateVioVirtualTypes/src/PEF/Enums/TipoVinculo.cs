using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>The kind of a registration's link with the company (cadastro_vinculo.tipo).</summary>
	public enum TipoVinculo
	{
		Motorista = 3
	}
}
