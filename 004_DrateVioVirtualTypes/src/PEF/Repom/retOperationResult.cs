/*
 * One operation Repom lists for the client: identifier and description.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.Repom
{
	[Serializable]
	public class retOperationResult
	{
		public string OperationIdentifier { get; set; }
		public string Description { get; set; }
	}
}
