/*
 * Result of a tag query to an administrator: an error flag and message, the payee's name and
 * document, and the tags found.
 */
using System;

namespace DrateVio.Virtual.Types.PEF
{
	[Serializable]
	public class RetornoWSTag
	{
		public bool Erro { get; set; }
		public string MensagemCompleta { get; set; }
		public string CodigoMensagemAdministradora { get; set; }
		public string FavorecidoNome { get; set; }
		public string FavorecidoDocumentoNumero { get; set; }
		public System.Collections.Generic.List<DrateVio.Virtual.Types.PEF.Tag> Tag { get; set; }
	}
}
