/*
 * Result of an SMP search: whether the transaction succeeded, the SMP found with its status, and
 * any error messages.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class RetornoBuscaSMP
	{
		public bool TransacaoOk { get; set; }
		public DrateVio.Virtual.Types.SolriRa.RetornoBuscaSMP_SMP SMP { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.RetornoMensagem> MensagensErro { get; set; }
	}
}
