/*
 * A serializable certificate record with validity start and end, a description and a serial
 * number, and no change notification.
 */
using System;

namespace DrateVio.Virtual.Types.Interno
{
	[Serializable]
	public class Certificado
	{
		public DateTime DataFimValidade { get; set; }
		public DateTime DataInicioValidade { get; set; }
		public string Descricao { get; set; }
		public string NumeroSerial { get; set; }
	}
}
