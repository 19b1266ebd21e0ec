using System;

namespace DrateVio.Virtual.Types.PEF.Repom
{
	/// <summary>Repom's answer to a login: the bearer token of the calls that follow.</summary>
	[Serializable]
	public class retToken
	{
		public string access_token { get; set; }
	}
}
