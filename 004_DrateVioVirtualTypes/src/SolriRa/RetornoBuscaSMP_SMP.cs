using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	/// <summary>
	/// The SMP an Apisul search gives back.
	/// </summary>
	[Serializable]
	public class RetornoBuscaSMP_SMP
	{
		public string Status { get; set; }
	}
}
