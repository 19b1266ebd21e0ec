/*
 * Answer to cancelling a trip: success flag, false by default, and Extratta's message.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.Extratta.Versao1
{
	[Serializable]
	public class retCancelarViagem
	{
		public bool Sucesso { get; set; }
		public string Mensagem { get; set; }
	}
}
