using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Aboutjetclass
	{
		public string URLwsImpressao { get; set; }
		/// <summary>The installation's client id at TelnetoIntegra, that its licence tokens name.</summary>
		public int? IDClienteTelnetoIntegra { get; set; }
	}
}
