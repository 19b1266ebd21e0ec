/*
 * Holds a string protocol id, an integer internal id, a tag string and the decimal valorVP.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais
{
	[Serializable]
	public class retValePedagio
	{
		public string idProtocolo { get; set; }
		public int idIntern { get; set; }
		public string tag { get; set; }
		public decimal valorVP { get; set; }
	}
}
