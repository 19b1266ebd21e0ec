using System;

namespace DrateVio.Virtual.Types.SolriRa.Trafegus
{
	/// <summary>What the provider is sent of a shipper or transporter (enviarEmbarcador, enviarTransportador) from its record in cadastro: names, address, phone and e-mail.</summary>
	[Serializable]
	public abstract class Pessoa
	{
		public string razao_social { get; set; }
		public string nome_fantasia { get; set; }
		public string endereco { get; set; }
		public int? numero { get; set; }
		public string complemento { get; set; }
		public string bairro { get; set; }
		public string cep { get; set; }
		public string cidade { get; set; }
		public string uf { get; set; }
		public string telefone { get; set; }
		public string email { get; set; }
	}
}
