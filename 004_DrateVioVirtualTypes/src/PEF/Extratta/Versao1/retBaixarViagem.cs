/*
 * Answer to the BaixarViagem call: success flag, false by default, and Extratta's message.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.Extratta.Versao1
{
	[Serializable]
	public class retBaixarViagem
	{
		public string Mensagem { get; set; }
		public bool Sucesso { get; set; }
	}
}
