/*
 * Result holder carrying only an error flag and a message string.
 */
using System;

namespace DrateVio.Virtual.Types.VelmeVel
{
	[Serializable]
	public class FncFilaImpressaoMarcaDocumentoImpresso
	{
		public bool Erro { get; set; }
		public string Mensagem { get; set; }
	}
}
