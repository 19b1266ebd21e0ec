/*
 * Result of a Repom route request: TraceCode and RouteCode, both as strings.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.Repom
{
	[Serializable]
	public class retRouteResult
	{
		public string TraceCode { get; set; }
		public string RouteCode { get; set; }
	}
}
