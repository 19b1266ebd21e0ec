/*
 * Wraps a RetCorpo body, the same shape that RetSendSM wraps.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class RetCancelamento
	{
		public DrateVio.Virtual.Types.SolriRa.Plataforma.RetCorpo body { get; set; }
	}
}
