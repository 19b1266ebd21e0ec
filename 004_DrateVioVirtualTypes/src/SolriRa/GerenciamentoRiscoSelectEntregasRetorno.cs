/*
 * One delivery row of a risk management query: address, client, document, goods weight and value,
 * and external codes for city, state, goods group, nature and document type.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class GerenciamentoRiscoSelectEntregasRetorno
	{
		public string BairroEnderecoEntrega { get; set; }
		public string CepEnderecoEntrega { get; set; }
		public string CodigoExternoCidadeEntrega { get; set; }
		public string CodigoExternoUFEntrega { get; set; }
		public string ComplementoEnderecoEntrega { get; set; }
		public string EnderecoEntrega { get; set; }
		public string NumeroEnderecoEntrega { get; set; }
		public string RazaoSocialCliente { get; set; }
		public decimal ValorTotalMercadoria { get; set; }
		public string CodigoExternoGrupoNormaMercadoria { get; set; }
		public string CodigoExternoNaturezaMercadoria { get; set; }
		public string CodigoExternoTipoDocumento { get; set; }
		public string NumeroDocumento { get; set; }
		public decimal PesoTotalMercadoria { get; set; }
		public string CnpjCpfCodigoCliente { get; set; }
		/// <summary>
		/// DtPrevisaoInicio, CodigoIbgeEntrega and the coordinates are nullable and stay null when
		/// a row has no value, unlike the decimal totals, which read 0.
		/// </summary>
		public DateTime? DtPrevisaoInicio { get; set; }
		public string PaisEntrega { get; set; }
		public string UfEntrega { get; set; }
		public string CidadeEntrega { get; set; }
		public int? CodigoIbgeEntrega { get; set; }
		public decimal? LatitudeEnderecoEntrega { get; set; }
		public decimal? LongitudeEnderecoEntrega { get; set; }
	}
}
