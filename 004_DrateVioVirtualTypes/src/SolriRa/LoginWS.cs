using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class LoginWS
	{
	}
}
