using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.PEF.Repom
{
	/// <summary>Repom's answer to a route request: the codes of the itinerary (TraceCode) and of the route in it.</summary>
	[Serializable]
	public class retRoute
	{
		public List<DrateVio.Virtual.Types.PEF.Repom.retErro> Errors { get; set; }
		public DrateVio.Virtual.Types.PEF.Repom.retResposta Response { get; set; }
		public DrateVio.Virtual.Types.PEF.Repom.retRouteResult Result { get; set; }
	}
}
