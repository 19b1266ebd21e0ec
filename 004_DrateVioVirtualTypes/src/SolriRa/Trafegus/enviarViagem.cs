/*
 * Trip fields for a POST to the provider: shipper, carrier and driver documents, plates, dates,
 * origin and destination, route, cargo value and weight, and the deliveries.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Trafegus
{
	/// <summary>The trip sent to the provider (POST viagem).</summary>
	[Serializable]
	public class enviarViagem
	{
		public string cnpj_embarcador { get; set; }
		public string cnpj_transportador { get; set; }
		public string cpf_motorista { get; set; }
		public List<string> placas { get; set; }
		/// <summary>
		/// Dates are strings, so whoever fills them fixes their format.
		/// </summary>
		public string data_inicio { get; set; }
		public string data_fim { get; set; }
		public string origem { get; set; }
		public string uf_origem { get; set; }
		public string destino { get; set; }
		public string rota { get; set; }
		public string tipo_operacao { get; set; }
		public decimal valor_carga { get; set; }
		public decimal peso_carga { get; set; }
		public string documento { get; set; }
		public string observacao { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Trafegus.enviarViagemEntrega> entregas { get; set; }
	}
}
