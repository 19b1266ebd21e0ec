/*
 * Adds to Requisicao's environment and login the personal fields that SetMotorista inherits: an
 * identity document with its issuer and state, birth date, parents, address with an IBGE city code
 * and state, and a landline and a mobile with area codes. Because it is abstract, it can only be
 * created through a subclass.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>What Raster's records of a person carry (SetMotorista, SetProprietario): name, documents, parents, address and phones.</summary>
	[Serializable]
	public abstract class Pessoa : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public string Nome { get; set; }
		public string RG { get; set; }
		public string OrgaoEmissorRG { get; set; }
		public string UFRG { get; set; }
		/// <summary>
		/// The birth date is a string, so its format is left to the caller.
		/// </summary>
		public string DataNascimento { get; set; }
		public string NomeMae { get; set; }
		public string NomePai { get; set; }
		public string Endereco { get; set; }
		public string Numero { get; set; }
		public string Complemento { get; set; }
		public string Bairro { get; set; }
		public string CEP { get; set; }
		/// <summary>
		/// The city code is nullable, so an unknown city stays null rather than 0.
		/// </summary>
		public int? CodIBGECidade { get; set; }
		public string UF { get; set; }
		public string FoneDDD { get; set; }
		public string Fone { get; set; }
		public string CelularDDD { get; set; }
		public string Celular { get; set; }
	}
}
