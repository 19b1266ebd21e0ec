using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.PEF.Repom
{
	/// <summary>Repom's answer to the list of the client's operations (the kinds of shipping its contract allows).</summary>
	[Serializable]
	public class retOperation
	{
		public List<DrateVio.Virtual.Types.PEF.Repom.retErro> Errors { get; set; }
		public DrateVio.Virtual.Types.PEF.Repom.retResposta Response { get; set; }
		public List<DrateVio.Virtual.Types.PEF.Repom.retOperationResult> Result { get; set; }
	}
}
