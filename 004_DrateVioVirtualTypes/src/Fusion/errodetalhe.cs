/*
 * One error detail: the order it concerns and a description.
 */
using System;

namespace DrateVio.Virtual.Types.Fusion
{
	[Serializable]
	public class errodetalhe
	{
		public string pedido { get; set; }
		public string descricao { get; set; }
	}
}
