/*
 * Describes a route for GPS Pamcary through the base class's field store: origin and destination
 * as city and state, an optional path, the vehicle category and a round-trip flag, each mapped to
 * a dotted field name.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.GPSPamcary
{
	/// <summary>A route for GPS Pamcary to price its tolls or to register: its ends, the vehicle's category and whether it goes back.</summary>
	[Serializable]
	public class Router : DadosPamcary
	{
		/// <summary>
		/// Declared with a length of 60.
		/// </summary>
		[AtributoCampoPEF(Nome = "rota.nome", Tamanho = 60)]
		public string RotaNome { get { return Ler<string>("RotaNome"); } set { Gravar("RotaNome", value); } }

		[AtributoCampoPEF(Nome = "rota.origem.cidade")]
		public string OrigemCidade { get { return Ler<string>("OrigemCidade"); } set { Gravar("OrigemCidade", value); } }

		[AtributoCampoPEF(Nome = "rota.origem.uf")]
		public string OrigemUf { get { return Ler<string>("OrigemUf"); } set { Gravar("OrigemUf", value); } }

		[AtributoCampoPEF(Nome = "rota.destino.cidade")]
		public string DestinoCidade { get { return Ler<string>("DestinoCidade"); } set { Gravar("DestinoCidade", value); } }

		[AtributoCampoPEF(Nome = "rota.destino.uf")]
		public string DestinoUf { get { return Ler<string>("DestinoUf"); } set { Gravar("DestinoUf", value); } }

		[AtributoCampoPEF(Nome = "rota.caminho")]
		public string Caminho { get { return Ler<string>("Caminho"); } set { Gravar("Caminho", value); } }

		/// <summary>
		/// Nullable, so an unset flag reads as null rather than false, keeping "not set" apart from
		/// "one way".
		/// </summary>
		[AtributoCampoPEF(Nome = "rota.idavolta")]
		public bool? IdaVolta { get { return Ler<bool?>("IdaVolta"); } set { Gravar("IdaVolta", value); } }

		/// <summary>
		/// Sits under veiculo, not rota, unlike the route's other fields.
		/// </summary>
		[AtributoCampoPEF(Nome = "veiculo.categoria")]
		public string VeiculoCategoria { get { return Ler<string>("VeiculoCategoria"); } set { Gravar("VeiculoCategoria", value); } }
	}
}
