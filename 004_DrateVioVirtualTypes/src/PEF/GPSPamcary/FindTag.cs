using System;

namespace DrateVio.Virtual.Types.PEF.GPSPamcary
{
	/// <summary>A toll tag looked up (or adhered to) at GPS Pamcary: by its number, its vehicle's plate or its holder.</summary>
	[Serializable]
	public class FindTag : DadosPamcary
	{
		[AtributoCampoPEF(Nome = "tag.numero")]
		public string TagNumero { get { return Ler<string>("TagNumero"); } set { Gravar("TagNumero", value); } }

		[AtributoCampoPEF(Nome = "tag.placa")]
		public string TagPlaca { get { return Ler<string>("TagPlaca"); } set { Gravar("TagPlaca", value); } }

		[AtributoCampoPEF(Nome = "tag.favorecido.documento.numero")]
		public string FavorecidoDocumento { get { return Ler<string>("FavorecidoDocumento"); } set { Gravar("FavorecidoDocumento", value); } }

		[AtributoCampoPEF(Nome = "tag.veiculo.categoria")]
		public string VeiculoCategoria { get { return Ler<string>("VeiculoCategoria"); } set { Gravar("VeiculoCategoria", value); } }
	}
}
