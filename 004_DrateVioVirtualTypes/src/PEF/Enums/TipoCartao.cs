using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>What a registration's card is used for (cadastro_cartao.utilizacao).</summary>
	public enum TipoCartao
	{
		Leitura = 1,
		LeituraCredito = 2
	}
}
