using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>
	/// A reason Raster gives for a search result.
	/// </summary>
	[Serializable]
	public class retJustificativa
	{
		public string Codigo { get; set; }
		public string Descricao { get; set; }
	}
}
