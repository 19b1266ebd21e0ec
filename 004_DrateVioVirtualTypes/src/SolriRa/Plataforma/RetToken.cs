/*
 * Holds a token answer: a message, a verify string, and token_detail with the token itself.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class RetToken
	{
		public string msg { get; set; }
		public string verify { get; set; }
		public DrateVio.Virtual.Types.SolriRa.Plataforma.RetToken_Detalhe token_detail { get; set; }
	}
}
