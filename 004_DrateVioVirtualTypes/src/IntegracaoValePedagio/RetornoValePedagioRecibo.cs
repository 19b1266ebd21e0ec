/*
 * Holds a receipt outcome: the same company key ints as RetornoValePedagio, the file name and its
 * bytes, a message, Sucesso and SituacaoEnvio. The only constructor takes Sucesso, so the type has
 * no parameterless constructor.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio
{
	[Serializable]
	public class RetornoValePedagioRecibo
	{
		#region Construtores
		public RetornoValePedagioRecibo(bool pSucesso)
		{
			this.Sucesso = pSucesso;
		}
		#endregion

		public int DiferenciadorSequencia { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public string MensagemCompleta { get; set; }
		public int Sequencia { get; set; }
		public int Unidade { get; set; }
		public byte[] conteudoarquivo { get; set; }
		public string nomearquivo { get; set; }
		public bool Sucesso { get; set; }
		public Enums.SituacaoEnvio SituacaoEnvio { get; set; }
	}
}
