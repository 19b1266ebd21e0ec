using System;

namespace DrateVio.Virtual.Types.NFSe
{
	[Serializable]
	public class RetornoNFSe
	{
		#region Construtores
		public RetornoNFSe() { }

		public RetornoNFSe(string pMensagem, Enums.SituacaoProcessamento pSituacaoProcessamento)
		{
			this.Mensagem = pMensagem;
			this.SituacaoProcessamento = pSituacaoProcessamento;
		}
		#endregion

		public string Mensagem { get; set; }
		public DrateVio.Virtual.Types.NFSe.Enums.SituacaoProcessamento SituacaoProcessamento { get; set; }
	}
}
