/*
 * Pairs a retStatus with a retValePedagio; valePedagio stays null unless the deserializer or a
 * caller fills it.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais
{
	[Serializable]
	public class retornoEmitirVpRotaCadastrada
	{
		public DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais.retStatus status { get; set; }
		public DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais.retValePedagio valePedagio { get; set; }
	}
}
