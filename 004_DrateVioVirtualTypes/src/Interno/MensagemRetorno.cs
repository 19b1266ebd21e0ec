using System;

namespace DrateVio.Virtual.Types.Interno
{
	/// <summary>One message of a validation's answer: the line of the file it is about and the text.</summary>
	[Serializable]
	public class MensagemRetorno
	{
		public string Linha { get; set; }
		public string Mensagem { get; set; }

		public MensagemRetorno()
		{
		}

		public MensagemRetorno(string pLinha, string pMensagem)
		{
			this.Linha = pLinha;
			this.Mensagem = pMensagem;
		}
	}
}
