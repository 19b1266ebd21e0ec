/*
 * Result of processing: an error flag and a message.
 */
using System;

namespace DrateVio.Virtual.Types.NFSe.Migrate
{
	[Serializable]
	public class FncFilaImportacaoXMLNFSEMigrateXMLProcessar
	{
		public bool Erro { get; set; }
		public string Mensagem { get; set; }
	}
}
