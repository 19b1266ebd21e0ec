/*
 * Holds the reply to a route insertion as three lists of RetornoMensagem, one each for warnings,
 * errors and successes.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Apisul
{
	[Serializable]
	public class retInsereRota
	{
		public List<DrateVio.Virtual.Types.SolriRa.RetornoMensagem> MensagensAviso { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.RetornoMensagem> MensagensErro { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.RetornoMensagem> MensagensSucesso { get; set; }
	}
}
