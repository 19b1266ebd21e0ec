/*
 * Gathers one vale-pedágio outcome in plain auto-properties: the Grupo, Empresa, Filial, Unidade,
 * Sequencia and DiferenciadorSequencia keys, the protocol, value and route ids as strings, the
 * status codes, and SituacaoEnvio. No setter validates input or raises a change event.
 */
using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio
{
	[Serializable]
	public class RetornoValePedagio
	{
		#region Construtores
		public RetornoValePedagio() { }

		/// <summary>
		/// Sets only Sucesso; every other property keeps its default, so strings are null and ints
		/// are zero.
		/// </summary>
		public RetornoValePedagio(bool pSucesso)
		{
			this.Sucesso = pSucesso;
		}
		#endregion

		public string CodigoSituacaoAdministradora { get; set; }
		public int CodigoSituacaoDrateVio { get; set; }
		public int DiferenciadorSequencia { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public string MensagemCompleta { get; set; }
		public string NumeroProtocolo { get; set; }
		public int Sequencia { get; set; }
		public int Unidade { get; set; }
		public string ValorPedagio { get; set; }
		public string IdRoteirizacaoAdministradora { get; set; }
		public string IdViagemAdministradora { get; set; }
		public string RotaID { get; set; }
		public bool Sucesso { get; set; }
		public int CodigoMensagemAdministradora { get; set; }
		public Enums.SituacaoEnvio SituacaoEnvio { get; set; }
	}
}
