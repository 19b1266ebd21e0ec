using System;

namespace DrateVio.Virtual.Types.SolriRa.Trafegus
{
	/// <summary>The transporter or vehicle owner sent to the provider (POST transportador), from its record in cadastro.</summary>
	[Serializable]
	public class enviarTransportador
	{
		public string documento { get; set; }
		public string tipo_pessoa { get; set; }
		public string razao_social { get; set; }
		public string nome_fantasia { get; set; }
		public string rntrc { get; set; }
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
