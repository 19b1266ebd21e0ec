using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	[Serializable]
	public class retConsultarSituacaoTagVeiculoResultado
	{
	}
}
