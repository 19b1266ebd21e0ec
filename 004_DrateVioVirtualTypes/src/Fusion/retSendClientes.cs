/*
 * Reply to sending clients: a list of error strings and an untyped success list.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.Fusion
{
	[Serializable]
	public class retSendClientes
	{
		public List<string> errors { get; set; }
		public List<object> success { get; set; }
	}
}
