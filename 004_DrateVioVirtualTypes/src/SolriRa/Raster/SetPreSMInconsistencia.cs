/*
 * One inconsistency of a pre-SM: an optional alert code and its text.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class SetPreSMInconsistencia
	{
		public int? CodAlerta { get; set; }
		public string Descricao { get; set; }
	}
}
