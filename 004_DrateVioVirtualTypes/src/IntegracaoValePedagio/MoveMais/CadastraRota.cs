/*
 * A serializable route request carrying name, infoExtra and a pontosdePassagens list, with login
 * and senha sent in the same object.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais
{
	[Serializable]
	public class CadastraRota
	{
		public string infoExtra { get; set; }
		public List<DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais.PontosdePassagens> pontosdePassagens { get; set; }
		public string login { get; set; }
		public string senha { get; set; }
		public string name { get; set; }
	}
}
