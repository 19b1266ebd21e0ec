/*
 * Holds a single free-text Texto value for the request.
 */
using System;

namespace DrateVio.Virtual.Types.NFSe
{
	[Serializable]
	public class InvoiCyRecepcaoInformacoes
	{
		public string Texto { get; set; }
	}
}
