/*
 * A cargo use confirmation reply with just an error flag and a message.
 */
using System;

namespace DrateVio.Virtual.Types.Fusion
{
	[Serializable]
	public class RetornoWSConfirmarUtilizacaoCarga
	{
		public bool erro { get; set; }
		public string mensagem { get; set; }
	}
}
