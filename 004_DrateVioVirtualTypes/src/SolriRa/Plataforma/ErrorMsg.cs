using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	/// <summary>
	/// An error message of the risk platform.
	/// </summary>
	[Serializable]
	public class ErrorMsg
	{
		public string id { get; set; }
		public string msg { get; set; }
		public string reason { get; set; }
	}
}
