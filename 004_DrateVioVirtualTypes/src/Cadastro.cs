using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Cadastro
	{
		public string CelularSemDdd { get; set; }
		public int? Cep { get; set; }
		public string Cidade { get; set; }
		public int Classificacao { get; set; }
		public string Codigo { get; set; }
		public string Complemento { get; set; }
		public string DddCelular { get; set; }
		public string DddFax { get; set; }
		public string DddFone { get; set; }
		public string Email { get; set; }
		public string Endereco { get; set; }
		public string FaxSemDdd { get; set; }
		public string FoneSemDdd { get; set; }
		public bool HasRow { get; set; }
		public string Identidade { get; set; }
		public string InscricaoEstadual { get; set; }
		public string InscricaoMunicipal { get; set; }
		public string NomeFantasia { get; set; }
		public string NomeMae { get; set; }
		public string NumeroRntrc { get; set; }
		public string RazaoSocial { get; set; }
		public int Sexo { get; set; }
		public int Tipo { get; set; }
		public string Bairro { get; set; }
		public string Celular { get; set; }
		public int EstadoCivil { get; set; }
		public string Fone { get; set; }
		public string NomePai { get; set; }
		public string OrgaoExpedicaoIdentidade { get; set; }
		public string PaisNaturalidade { get; set; }
		public int TipoContaBancaria { get; set; }
	}
}
