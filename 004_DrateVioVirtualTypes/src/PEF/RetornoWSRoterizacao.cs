/*
 * Result of a routing request to an administrator: an error flag and message, the route id, toll
 * value and distance as text, and the carrier's RNTRC data from ANTT.
 */
using System;

namespace DrateVio.Virtual.Types.PEF
{
	[Serializable]
	public class RetornoWSRoterizacao
	{
		public bool Erro { get; set; }
		public string MensagemCompleta { get; set; }
		public string CodigoMensagemAdministradora { get; set; }
		public string IdRota { get; set; }
		public string PedagioValor { get; set; }
		public string PedagioKm { get; set; }
		public string AnttNome { get; set; }
		public string AnttRntrcSituacao { get; set; }
		public string AnttRntrcTipo { get; set; }
		public string AnttRntrcValidade { get; set; }
		public string AnttRntrcEquiparadoTac { get; set; }
	}
}
