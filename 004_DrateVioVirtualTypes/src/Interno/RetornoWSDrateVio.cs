using System;

namespace DrateVio.Virtual.Types.Interno
{
	[Serializable]
	public class RetornoWSDrateVio
	{
		public string Status { get; set; }
	}
}
