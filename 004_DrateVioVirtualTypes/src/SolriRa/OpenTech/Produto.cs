using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.OpenTech
{
	/// <summary>A product of a boarding authorisation: its code at OpenTech and its value.</summary>
	[Serializable]
	public class Produto
	{
		public int cdprod { get; set; }
		public decimal valor { get; set; }
	}
}
