/*
 * Plain settable data for one entry of SMPModeloIntegracao.Motoristas; IdTipoDocumento and
 * IdTipoMotorista are shorts, and nothing is validated.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Apisul
{
	[Serializable]
	public class MotoristaModeloIntegracao
	{
		public int IdMotorista { get; set; }
		public short IdTipoDocumento { get; set; }
		public short IdTipoMotorista { get; set; }
		public string Nome { get; set; }
		public string NumeroDocumento { get; set; }
		public string Sobrenome { get; set; }
	}
}
