using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class LogEmailEnviado_Anexo
	{
		public byte[] ConteudoArquivo { get; set; }
		public string NomeArquivo { get; set; }
		public int Sequencia { get; set; }
	}
}
