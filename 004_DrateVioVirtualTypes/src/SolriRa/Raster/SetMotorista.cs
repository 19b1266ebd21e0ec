using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The record of a driver at Raster (SetMotorista), with the files of his documents.</summary>
	[Serializable]
	public class SetMotorista : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public string CPF { get; set; }
		public string Nome { get; set; }
		public string RG { get; set; }
		public string OrgaoEmissorRG { get; set; }
		public string UFRG { get; set; }
		public string DataNascimento { get; set; }
		public string NomeMae { get; set; }
		public string NomePai { get; set; }
		public string Endereco { get; set; }
		public string Numero { get; set; }
		public string Complemento { get; set; }
		public string Bairro { get; set; }
		public string CEP { get; set; }
		public int? CodIBGECidade { get; set; }
		public string UF { get; set; }
		public string FoneDDD { get; set; }
		public string Fone { get; set; }
		public string CelularDDD { get; set; }
		public string Celular { get; set; }
		public string DataEmissaoRG { get; set; }
		public string CNH { get; set; }
		public string RegistroCNH { get; set; }
		public string CategoriaCNH { get; set; }
		public string UFCNH { get; set; }
		public string ValidadeCNH { get; set; }
		public string Perfil { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Raster.Documentos> Documentos { get; set; }
	}
}
