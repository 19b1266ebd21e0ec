/*
 * Carries the outcome of processing one NFSe: a message and a processing situation, plus the
 * numbers and keys that identify the document and the DANFSe path.
 */
using System;

namespace DrateVio.Virtual.Types.NFSe
{
	[Serializable]
	public class RetornoNFSe
	{
		#region Construtores
		public RetornoNFSe() { }

		/// <summary>
		/// Sets only the message and the situation; every other property keeps its default (0 or
		/// null), while TipoDocumento is NFSe from its initializer, which runs for both
		/// constructors.
		/// </summary>
		public RetornoNFSe(string pMensagem, Enums.SituacaoProcessamento pSituacaoProcessamento)
		{
			this.Mensagem = pMensagem;
			this.SituacaoProcessamento = pSituacaoProcessamento;
		}
		#endregion

		public string Mensagem { get; set; }
		public DrateVio.Virtual.Types.NFSe.Enums.SituacaoProcessamento SituacaoProcessamento { get; set; }
		public string CaminhoDANFSe { get; set; }
		public int DiferenciadorNumero { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public int NumeroSequencia { get; set; }
		public int Serie { get; set; }
		public DrateVio.Virtual.Types.Enums.TipoDocumento TipoDocumento { get; set; } = DrateVio.Virtual.Types.Enums.TipoDocumento.NFSe;
		public int Unidade { get; set; }
		public string ChaveAcessoNFSe { get; set; }
		public string ChaveRPS { get; set; }
		public DrateVio.Virtual.Types.NFSe.Enums.SituacaoArquivo SituacaoNFSe { get; set; }
	}
}
