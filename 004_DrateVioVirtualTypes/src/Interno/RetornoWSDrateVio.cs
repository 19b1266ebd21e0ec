/*
 * A status string with its MensagemRetorno list. The list starts empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.Interno
{
	[Serializable]
	public class RetornoWSDrateVio
	{
		public string Status { get; set; }
		public List<MensagemRetorno> Mensagens { get; set; } = new List<MensagemRetorno>();
	}
}
