/*
 * Outcome of sending a route: its external code, a message and the send situation.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class RetornoWSRota
	{
		public string CodigoExternoRota { get; set; }
		public string Mensagem { get; set; }
		public Enums.SituacaoEnvio SituacaoEnvio { get; set; }
	}
}
