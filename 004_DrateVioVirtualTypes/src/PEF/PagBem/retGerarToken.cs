/*
 * PagBem's answer to a token request, carrying either access_token or error with
 * error_description.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	[Serializable]
	public class retGerarToken
	{
		public string access_token { get; set; }
		public string error_description { get; set; }
		public string error { get; set; }
	}
}
