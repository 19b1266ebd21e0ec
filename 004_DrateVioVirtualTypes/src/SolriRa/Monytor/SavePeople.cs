/*
 * Carries a person record: documents, licence, parents, birthplace, address, several phones,
 * personal and commercial references, driver type and login, under a company code.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Monytor
{
	[Serializable]
	public class SavePeople
	{
		public string Bairro { get; set; }
		public string CEP { get; set; }
		public string CNH { get; set; }
		public string CPF { get; set; }
		public string Categoria { get; set; }
		public string Celular { get; set; }
		public string Cidade { get; set; }
		public string Complemento { get; set; }
		public long Empresa { get; set; }
		/// <summary>
		/// Expedicao, Nascimento and Vencimento are non-nullable DateTime, so an unset one holds
		/// DateTime.MinValue.
		/// </summary>
		public DateTime Expedicao { get; set; }
		public string Fone { get; set; }
		public string FoneComercial1 { get; set; }
		public string FoneComercial2 { get; set; }
		public string FonePessoal1 { get; set; }
		public string FonePessoal2 { get; set; }
		public string Logradouro { get; set; }
		public string Mae { get; set; }
		/// <summary>
		/// Motoristas is a single string, not a list.
		/// </summary>
		public string Motoristas { get; set; }
		public DateTime Nascimento { get; set; }
		public string Naturalidade { get; set; }
		/// <summary>
		/// Numero is an int, like SaveCar's, so an address with no number reads 0.
		/// </summary>
		public int Numero { get; set; }
		public string OrgaoExpedidor { get; set; }
		public string Pai { get; set; }
		public string RG { get; set; }
		public string RefComercial1 { get; set; }
		public string RefComercial2 { get; set; }
		public string RefPessoal1 { get; set; }
		public string RefPessoal2 { get; set; }
		public string RegistroCNH { get; set; }
		public string Senha { get; set; }
		public string TipoMotorista { get; set; }
		public string UF { get; set; }
		public string Usuario { get; set; }
		public DateTime Vencimento { get; set; }
	}
}
