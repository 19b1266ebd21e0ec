using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>What a registration's card at an administrator is used for (cadastro_cartao.utilizacao).</summary>
	public enum TipoUtilizacaoCartao
	{
		Preferencial = 1,
		Secundario = 2
	}
}
