using System;

namespace DrateVio.Virtual.Types.SolriRa.Enums
{
	/// <summary>
	/// The id of a risk manager in table gerenciadorarisco (idgerenciadorarisco of its imported
	/// lists): Raster's is 4, as its pre-SM alerts are kept under.
	/// </summary>
	public enum idGerenciadoraRisco
	{
		Raster = 4
	}
}
