/*
 * Result of inserting an SMP: its number and year, whether the transaction succeeded, and the
 * warning, error and success messages sent back.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class RetornoInsereSMP
	{
		public short AnoSMP { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.RetornoMensagem> MensagensAviso { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.RetornoMensagem> MensagensErro { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.RetornoMensagem> MensagensSucesso { get; set; }
		public bool TransacaoOk { get; set; }
		public int NumeroSMP { get; set; }
	}
}
