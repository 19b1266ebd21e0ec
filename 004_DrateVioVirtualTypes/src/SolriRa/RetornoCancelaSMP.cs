/*
 * Result of cancelling an SMP: whether the transaction succeeded, whether the SMP was cancelled,
 * and any error messages.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class RetornoCancelaSMP
	{
		public List<DrateVio.Virtual.Types.SolriRa.RetornoMensagem> MensagensErro { get; set; }
		public bool SMPCancelada { get; set; }
		public bool TransacaoOk { get; set; }
	}
}
