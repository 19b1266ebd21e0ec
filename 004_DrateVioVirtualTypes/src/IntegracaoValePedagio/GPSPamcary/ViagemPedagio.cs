using System;
using System.Collections.Generic;
using DrateVio.Virtual.Types.PEF.GPSPamcary;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary
{
	/// <summary>
	/// A toll voucher's trip as GPS Pamcary takes it (under "viagem."): only the fields an
	/// operation sets are sent, so the insert carries the trip and the other operations its id and
	/// what they change.
	/// </summary>
	[Serializable]
	public abstract class ViagemPedagio : DadosPamcary
	{
		[AtributoCampoPEF(Nome = "id")]
		public string Id { get { return Ler<string>("Id"); } set { Gravar("Id", value); } }

		[AtributoCampoPEF(Nome = "documento.integracao", Tamanho = 40)]
		public string DocumentoIntegracao { get { return Ler<string>("DocumentoIntegracao"); } set { Gravar("DocumentoIntegracao", value); } }

		[AtributoCampoPEF(Nome = "contratante.documento.numero", ValidadorRegex = "^[0-9]{11,14}$")]
		public string ContratanteDocumento { get { return Ler<string>("ContratanteDocumento"); } set { Gravar("ContratanteDocumento", value); } }

		[AtributoCampoPEF(Nome = "motorista.documento.numero")]
		public string MotoristaDocumento { get { return Ler<string>("MotoristaDocumento"); } set { Gravar("MotoristaDocumento", value); } }

		[AtributoCampoPEF(Nome = "partida.data", Mascara = "dd/MM/yyyy")]
		public DateTime? DataPartida { get { return Ler<DateTime?>("DataPartida"); } set { Gravar("DataPartida", value); } }

		[AtributoCampoPEF(Nome = "rota.id")]
		public string RotaId { get { return Ler<string>("RotaId"); } set { Gravar("RotaId", value); } }

		[AtributoCampoPEF(Nome = "veiculo.categoria")]
		public string VeiculoCategoria { get { return Ler<string>("VeiculoCategoria"); } set { Gravar("VeiculoCategoria", value); } }

		[AtributoCampoPEF(Nome = "veiculo.qtde")]
		public int? VeiculoQuantidade { get { return Ler<int?>("VeiculoQuantidade"); } set { Gravar("VeiculoQuantidade", value); } }

		[AtributoCampoPEF(Nome = "veiculoN")]
		public List<ContratoFreteVeiculo> Veiculos { get { return Ler<List<ContratoFreteVeiculo>>("Veiculos"); } set { Gravar("Veiculos", value); } }

		/// <summary>The toll state to set (Pamcary's status id).</summary>
		[AtributoCampoPEF(Nome = "pedagio.status.id")]
		public int? PedagioStatusId { get { return Ler<int?>("PedagioStatusId"); } set { Gravar("PedagioStatusId", value); } }
	}
}
