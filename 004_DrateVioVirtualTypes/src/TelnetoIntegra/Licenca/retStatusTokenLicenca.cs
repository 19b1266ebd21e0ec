/*
 * A licence token's status: whether it is authorised, an error flag and a message.
 */
using System;

namespace DrateVio.Virtual.Types.TelnetoIntegra.Licenca
{
	[Serializable]
	public class retStatusTokenLicenca
	{
		public bool autorizado { get; set; }
		public bool erro { get; set; }
		public string mensagem { get; set; }
	}
}
