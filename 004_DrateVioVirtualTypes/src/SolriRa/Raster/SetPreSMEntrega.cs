using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>A delivery of a pre-request (pre-SM) at Raster: the client, its place, when and how much.</summary>
	[Serializable]
	public class SetPreSMEntrega
	{
		public string CPFCNPJCliente { get; set; }
		public string Nome { get; set; }
		public string Endereco { get; set; }
		public string Numero { get; set; }
		public string Bairro { get; set; }
		public string CEP { get; set; }
		public int? CodIBGECidade { get; set; }
		public string DataHoraPrevChegada { get; set; }
		public decimal ValorCarga { get; set; }
		public string Documento { get; set; }
	}
}
