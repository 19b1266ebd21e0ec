using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>What a registration's card is linked to its administrator for (cadastro_cartao.vinculoadministradorapef); numbered as Types.Enums.Utilizacao.</summary>
	public enum FinalidadesCartao
	{
		ValePedagio = 2
	}
}
