/*
 * One error message in a Repom answer's Errors list.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.Repom
{
	[Serializable]
	public class retErro
	{
		public string Message { get; set; }
	}
}
