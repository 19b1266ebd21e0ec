/*
 * Carries the requester id and password used to ask for a token.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class SendToken
	{
		public string solicitante_id { get; set; }
		public string solicitante_senha { get; set; }
	}
}
