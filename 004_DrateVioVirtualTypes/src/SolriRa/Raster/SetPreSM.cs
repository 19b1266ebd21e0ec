/*
 * Builds on Requisicao's environment and login. It adds shipper and carrier CNPJ, a branch, the
 * tractor plate and up to three trailer plates, the driver's CPF, a route code and IBGE origin
 * city, and start and end times as strings. It also holds the load value and weight, a control
 * number, a note, and the deliveries as SetPreSMEntrega items in Entregas.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>A pre-request (pre-SM) of a trip at Raster: vehicles, driver, route, dates, load and deliveries.</summary>
	[Serializable]
	public class SetPreSM : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public string CNPJEmbarcador { get; set; }
		public string CNPJTransportadora { get; set; }
		public string CodFilial { get; set; }
		public string PlacaVeiculo { get; set; }
		public string PlacaCarreta1 { get; set; }
		public string PlacaCarreta2 { get; set; }
		public string PlacaCarreta3 { get; set; }
		public string CPFMotorista { get; set; }
		/// <summary>
		/// CodRota is a string here, while GetRotas filters by an int? CodRota.
		/// </summary>
		public string CodRota { get; set; }
		public int? CodIBGECidadeOrigem { get; set; }
		public string DataHoraPrevInicio { get; set; }
		public string DataHoraPrevFim { get; set; }
		public decimal ValorCarga { get; set; }
		public decimal PesoCarga { get; set; }
		public string NumeroControle { get; set; }
		public string Observacao { get; set; }
		/// <summary>
		/// Entregas stays null until a list is assigned.
		/// </summary>
		public List<DrateVio.Virtual.Types.SolriRa.Raster.SetPreSMEntrega> Entregas { get; set; }
	}
}
