/*
 * Carries a vehicle record with the owner's CPF, name and address, the login and a company code.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Monytor
{
	[Serializable]
	public class SaveCar
	{
		public string Ano { get; set; }
		public string Bairro { get; set; }
		public string CEP { get; set; }
		public string CPF { get; set; }
		public string Carroceria { get; set; }
		public string Chassis { get; set; }
		public string Cidade { get; set; }
		public string Complemento { get; set; }
		public string Cor { get; set; }
		/// <summary>
		/// Empresa is long here but int in FindCar, CancelaSME and GetStatusSM, so copying it there
		/// needs a narrowing cast.
		/// </summary>
		public long Empresa { get; set; }
		public string Equipamento { get; set; }
		public string Frota { get; set; }
		public string Logradouro { get; set; }
		public string Modelo { get; set; }
		/// <summary>
		/// Numero is an int, so an absent address number reads 0.
		/// </summary>
		public int Numero { get; set; }
		public string Placa { get; set; }
		public string Proprietario { get; set; }
		public string Renavan { get; set; }
		public string Senha { get; set; }
		public string TipoVeiculo { get; set; }
		public string UF { get; set; }
		public string Usuario { get; set; }
		public string Vinculo { get; set; }
	}
}
