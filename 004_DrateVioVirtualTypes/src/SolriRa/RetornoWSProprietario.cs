/*
 * Outcome of sending an owner: a message and the send situation.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class RetornoWSProprietario
	{
		public string Mensagem { get; set; }
		public Enums.SituacaoEnvio SituacaoEnvio { get; set; }
	}
}
