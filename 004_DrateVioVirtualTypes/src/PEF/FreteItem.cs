using System;

namespace DrateVio.Virtual.Types.PEF
{
	/// <summary>
	/// An addition (Tipo 1) or deduction (Tipo 2) to the freight.
	/// </summary>
	[Serializable]
	public class FreteItem
	{
		public int Tipo { get; set; }
		public decimal Valor { get; set; }
	}
}
