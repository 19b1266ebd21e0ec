/*
 * A serializable issue request for an already registered routeId, with categoryArtespId,
 * placaVeiculo, a decimal valorVP, expirationVP as text, and login and senha.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais
{
	[Serializable]
	public class EmiteVPRotaCadastrada
	{
		public int categoryArtespId { get; set; }
		public int routeId { get; set; }
		public decimal valorVP { get; set; }
		public string placaVeiculo { get; set; }
		public string expirationVP { get; set; }
		public string login { get; set; }
		public string senha { get; set; }
	}
}
