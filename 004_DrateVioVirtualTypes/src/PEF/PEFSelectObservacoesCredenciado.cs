/*
 * Holds the text of a credentialed party's observations and whether an error occurred.
 */
using System;

namespace DrateVio.Virtual.Types.PEF
{
	[Serializable]
	public class PEFSelectObservacoesCredenciado
	{
		public string Conteudo { get; set; }
		public bool Erro { get; set; }
	}
}
