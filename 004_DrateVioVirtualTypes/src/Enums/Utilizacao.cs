using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>What a registration's card at an administrator is used for (cadastro_cartao.utilizacao) in the toll voucher integrations.</summary>
	public enum Utilizacao
	{
		ContratoFrete = 1,
		ValePedagio = 2
	}
}
