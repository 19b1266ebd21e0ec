/*
 * Carries an error flag and a message as plain auto-properties, with no change notifications.
 */
using System;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable]
	public class RetornoFncGeraContaapagarGnre : BaseTypes
	{
		public bool Erro { get; set; }
		public string Mensagem { get; set; }
	}
}
