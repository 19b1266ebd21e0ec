using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Aboutjetclass
	{
		public string URLwsImpressao { get; set; }
	}
}
