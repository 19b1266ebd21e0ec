/*
 * Pairs a person's code with an e-mail address for the answer.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.OpenTech
{
	[Serializable]
	public class PesquisaMotorista
	{
		public string CdPessoa { get; set; }
		public string EmailRetorno { get; set; }
	}
}
