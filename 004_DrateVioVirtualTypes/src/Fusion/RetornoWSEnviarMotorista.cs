/*
 * A driver send reply with only an error flag and a message.
 */
using System;

namespace DrateVio.Virtual.Types.Fusion
{
	[Serializable]
	public class RetornoWSEnviarMotorista
	{
		public bool erro { get; set; }
		public string mensagem { get; set; }
	}
}
