/*
 * Vehicle fields for a POST to the provider, under the provider's snake_case names; only the year
 * is numeric and nullable, and tracao is a plain bool.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Trafegus
{
	/// <summary>The vehicle sent to the provider (POST veiculo), as the risk manager's vehicle query gives it.</summary>
	[Serializable]
	public class enviarVeiculo
	{
		public string placa { get; set; }
		public string renavam { get; set; }
		public string chassi { get; set; }
		public int? ano_fabricacao { get; set; }
		public string tipo_veiculo { get; set; }
		public string tipo_carroceria { get; set; }
		public string marca { get; set; }
		public string modelo { get; set; }
		public string cor { get; set; }
		public string uf_emplacamento { get; set; }
		public string cidade_emplacamento { get; set; }
		public string documento_proprietario { get; set; }
		public string frota { get; set; }
		public string tecnologia_rastreamento { get; set; }
		public string numero_antena { get; set; }
		/// <summary>
		/// A non-nullable bool, so an unset value reads as false.
		/// </summary>
		public bool tracao { get; set; }
	}
}
