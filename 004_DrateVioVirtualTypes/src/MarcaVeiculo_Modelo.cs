/*
 * Plain serializable holder of a vehicle model's description text.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class MarcaVeiculo_Modelo
	{
		public string Descricao { get; set; }
	}
}
