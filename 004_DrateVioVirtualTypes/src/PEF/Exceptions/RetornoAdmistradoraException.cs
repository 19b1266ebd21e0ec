using System;

namespace DrateVio.Virtual.Types.PEF.Exceptions
{
	/// <summary>
	/// An administrator's answer that rejects the request.
	/// </summary>
	[Serializable]
	public class RetornoAdmistradoraException : Exception
	{
	}
}
