using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>How a toll voucher card is used (cadastro_cartao.utilizacao): the toll alone, or the toll with the route.</summary>
	public enum UtilizacaoCartaoPedagio
	{
		Pedagio = 1,
		PedagioRota = 2
	}
}
