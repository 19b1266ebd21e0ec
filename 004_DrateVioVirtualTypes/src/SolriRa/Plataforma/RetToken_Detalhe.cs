/*
 * Holds the access token string and its expires_in value as a double.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class RetToken_Detalhe
	{
		public string access_token { get; set; }
		public double expires_in { get; set; }
	}
}
