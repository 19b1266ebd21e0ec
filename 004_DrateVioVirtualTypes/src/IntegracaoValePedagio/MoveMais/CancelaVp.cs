/*
 * A serializable cancel request naming idIntern, placaVeiculo and idProtocolo, with login and
 * senha in the same body.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais
{
	[Serializable]
	public class CancelaVp
	{
		public int idIntern { get; set; }
		public string placaVeiculo { get; set; }
		public string idProtocolo { get; set; }
		public string login { get; set; }
		public string senha { get; set; }
	}
}
