using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.PEF.Repom
{
	/// <summary>Repom's answer to a call on a shipping (freight contract): its status, its errors and what it gives back.</summary>
	[Serializable]
	public class retShipping
	{
		public List<DrateVio.Virtual.Types.PEF.Repom.retErro> Errors { get; set; }
		public DrateVio.Virtual.Types.PEF.Repom.retResposta Response { get; set; }
		public DrateVio.Virtual.Types.PEF.Repom.retShippingResult Result { get; set; }
	}
}
