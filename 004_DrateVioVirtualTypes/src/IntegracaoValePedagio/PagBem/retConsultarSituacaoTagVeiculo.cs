using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	[Serializable]
	public class retConsultarSituacaoTagVeiculo
	{
		public bool isSucesso { get; set; }
	}
}
