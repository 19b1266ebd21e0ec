/*
 * Driver fields for a POST to the provider, under the provider's snake_case names; every value is
 * a string, dates and house number included, so whoever fills them sets the format.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Trafegus
{
	/// <summary>The driver sent to the provider (POST motorista), as the risk manager's driver query gives it.</summary>
	[Serializable]
	public class enviarMotorista
	{
		public string cpf { get; set; }
		public string nome { get; set; }
		public string rg { get; set; }
		public string orgao_emissor_rg { get; set; }
		public string data_nascimento { get; set; }
		public string nome_mae { get; set; }
		public string nome_pai { get; set; }
		public string cnh { get; set; }
		public string categoria_cnh { get; set; }
		public string validade_cnh { get; set; }
		public string endereco { get; set; }
		/// <summary>
		/// The house number is a string here, while Trafegus Pessoa holds numero as int?.
		/// </summary>
		public string numero { get; set; }
		public string complemento { get; set; }
		public string bairro { get; set; }
		public string cep { get; set; }
		public string cidade { get; set; }
		public string uf { get; set; }
		public string telefone { get; set; }
		public string celular { get; set; }
	}
}
