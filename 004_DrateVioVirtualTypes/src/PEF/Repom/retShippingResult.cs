using System;

namespace DrateVio.Virtual.Types.PEF.Repom
{
	/// <summary>The shipping's id at Repom, its CIOT and the protocol of the operation just made.</summary>
	[Serializable]
	public class retShippingResult
	{
		public string ShippingId { get; set; }
		public string Ciot { get; set; }
		public string Protocol { get; set; }
	}
}
