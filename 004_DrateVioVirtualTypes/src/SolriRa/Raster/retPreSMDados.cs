/*
 * A pre-SM's code, which may be null, and the inconsistencies Raster found in it.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retPreSMDados
	{
		public int? Codigo { get; set; }
		public DrateVio.Virtual.Types.SolriRa.Raster.retInconsistencias Inconsistencias { get; set; }
	}
}
