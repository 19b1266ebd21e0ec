/*
 * One product row of a risk management query: quantity, weight, value, currency and product codes,
 * invoice number and series, with an error flag and message.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class GerenciamentoRiscoSelectProdutosRetorno
	{
		public string CodigoExternoMoeda { get; set; }
		public string CodigoExternoProduto { get; set; }
		public bool Erro { get; set; }
		public long QuantidadeProduto { get; set; }
		public string Mensagem { get; set; }
		public int? NumeroNotaFiscal { get; set; }
		public decimal PesoProduto { get; set; }
		public decimal ValorProduto { get; set; }
		public string SerieNotaFiscal { get; set; }
	}
}
