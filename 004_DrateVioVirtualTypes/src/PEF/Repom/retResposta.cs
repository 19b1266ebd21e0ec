/*
 * The status of a Repom answer: its message and status code.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.Repom
{
	[Serializable]
	public class retResposta
	{
		public string Message { get; set; }
		public int StatusCode { get; set; }
	}
}
