/*
 * Wraps a RetCorpo body, the same shape that RetCancelamento wraps.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class RetSendSM
	{
		public DrateVio.Virtual.Types.SolriRa.Plataforma.RetCorpo body { get; set; }
	}
}
