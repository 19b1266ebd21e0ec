/*
 * Carries only a retStatus, so this reply reports just a code and a message.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais
{
	[Serializable]
	public class RetornoCancelaVp
	{
		public DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais.retStatus status { get; set; }
	}
}
