using System;

namespace DrateVio.Virtual.Types.PEF
{
	/// <summary>
	/// A party of the freight contract, by its code.
	/// </summary>
	[Serializable]
	public class ParticipantePEF
	{
		public string Codigo { get; set; }
		public string NumeroRntrc { get; set; }
	}
}
