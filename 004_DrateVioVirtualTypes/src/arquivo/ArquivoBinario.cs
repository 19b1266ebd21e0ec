/*
 * Holds a file in memory as raw bytes, with its name, extension, note, a type code and a string
 * id.
 */
using System;

namespace DrateVio.Virtual.Types.arquivo
{
	[Serializable]
	public class ArquivoBinario
	{
		public byte[] ConteudoArquivo { get; set; }
		public string Extensao { get; set; }
		public string Observacao { get; set; }
		public string id { get; set; }
		public string NomeArquivo { get; set; }
		public int TipoArquivo { get; set; }
	}
}
