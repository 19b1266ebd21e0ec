using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>
	/// The inconsistencies Raster finds in a pre-SM.
	/// </summary>
	[Serializable]
	public class retInconsistencias
	{
		public List<DrateVio.Virtual.Types.SolriRa.Raster.SetPreSMInconsistencia> Inconsistencia { get; set; }
	}
}
