/*
 * Holds a list of retTagVeiculo entries, which is null until assigned.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	[Serializable]
	public class retConsultarSituacaoTagVeiculoResultado
	{
		public System.Collections.Generic.List<retTagVeiculo> TAGs { get; set; }
	}
}
