/*
 * Repom's answer to a route code query: errors, response status and a list of routes, each with
 * its toll voucher value.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.PEF.Repom
{
	[Serializable]
	public class retRouteByRouteCode
	{
		public List<DrateVio.Virtual.Types.PEF.Repom.retErro> Errors { get; set; }
		public DrateVio.Virtual.Types.PEF.Repom.retResposta Response { get; set; }
		public List<DrateVio.Virtual.Types.PEF.Repom.retRouteByRouteCodeResult> Result { get; set; }
	}
}
