using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The record of a driver at Raster (SetMotorista), with the files of his documents.</summary>
	[Serializable]
	public class SetMotorista : DrateVio.Virtual.Types.SolriRa.Raster.Pessoa
	{
		public string CPF { get; set; }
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
