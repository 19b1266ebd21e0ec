/*
 * Holds one flag each for registering the driver, the vehicle and three trailers, plus a message
 * and a SituacaoEnvio value.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class RetConsultaCadastrosMotoristaVeiculos
	{
		public bool CadastrarCarreta1 { get; set; }
		public bool CadastrarCarreta2 { get; set; }
		public bool CadastrarCarreta3 { get; set; }
		public bool CadastrarMotorista { get; set; }
		public bool CadastrarVeiculo { get; set; }
		public string Mensagem { get; set; }
		public Enums.SituacaoEnvio SituacaoEnvio { get; set; }
	}
}
