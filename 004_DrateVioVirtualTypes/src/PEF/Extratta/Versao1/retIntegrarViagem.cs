/*
 * Answer to integrating a trip: success flag, message, and Objeto with the trip's details, which
 * is null when the answer carries none.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.Extratta.Versao1
{
	[Serializable]
	public class retIntegrarViagem
	{
		public bool Sucesso { get; set; }
		public string Mensagem { get; set; }
		public DrateVio.Virtual.Types.PEF.Extratta.Versao1.retIntegrarViagemObjeto Objeto { get; set; }
	}
}
