/*
 * Result of a vehicle integration: an error flag, a message and the vehicle's plate.
 */
using System;

namespace DrateVio.Virtual.Types.Fusion
{
	[Serializable]
	public class RetornarIntegracaoFusionVeiculo
	{
		public bool Erro { get; set; }
		public string Mensagem { get; set; }
		public string Placa { get; set; }
	}
}
