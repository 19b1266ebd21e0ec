using System;

namespace DrateVio.Virtual.Types.PEF.Repom
{
	/// <summary>A route of Repom's answer to a route code, with the toll voucher value it costs (null when Repom gives none).</summary>
	[Serializable]
	public class retRouteByRouteCodeResult
	{
		public decimal? TotalVPRValue { get; set; }
	}
}
