/*
 * Carries a driver record with the account login, every field a string: documents, licence,
 * parents, address and phones.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>Monisat's driver record (motorista.php), as the risk manager's driver query gives it.</summary>
	[Serializable]
	public class CadastroMotorista
	{
		public string usuario { get; set; }
		public string senha { get; set; }
		public string cpf { get; set; }
		public string nome { get; set; }
		public string perfil { get; set; }
		public string rg { get; set; }
		public string orgaoExpedidorRg { get; set; }
		/// <summary>
		/// Dates such as dataNascimento and validadeCnh are strings, so whoever fills them decides
		/// the format sent.
		/// </summary>
		public string dataNascimento { get; set; }
		public string nomeMae { get; set; }
		public string nomePai { get; set; }
		public string cnh { get; set; }
		public string registroCnh { get; set; }
		public string categoriaCnh { get; set; }
		public string validadeCnh { get; set; }
		public string ufCnh { get; set; }
		public string logradouro { get; set; }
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
