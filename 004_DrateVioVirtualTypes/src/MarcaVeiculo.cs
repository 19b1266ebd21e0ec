/*
 * Plain serializable holder of a vehicle brand's description text.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class MarcaVeiculo
	{
		public string Descricao { get; set; }
	}
}
