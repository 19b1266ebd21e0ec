/*
 * Pairs a motorista value with a veiculo value, both strings.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class Datum
	{
		public string motorista { get; set; }
		public string veiculo { get; set; }
	}
}
