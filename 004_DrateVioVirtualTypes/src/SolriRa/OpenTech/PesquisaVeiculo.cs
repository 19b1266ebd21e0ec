/*
 * Pairs a vehicle's code with an e-mail address for the answer.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.OpenTech
{
	[Serializable]
	public class PesquisaVeiculo
	{
		public string CdVeic { get; set; }
		public string EmailRetorno { get; set; }
	}
}
