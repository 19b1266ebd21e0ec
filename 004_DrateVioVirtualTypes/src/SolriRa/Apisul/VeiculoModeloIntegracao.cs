/*
 * Plain settable data for one entry of SMPModeloIntegracao.Veiculos, with its own Rastreadores
 * list that starts as null.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Apisul
{
	[Serializable]
	public class VeiculoModeloIntegracao
	{
		/// <summary>
		/// The short and byte ids and years are nullable, so unknown values stay null, while
		/// IdTipoClassificacao and IdVeiculo are longs that default to 0.
		/// </summary>
		public short? AnoFabricacao { get; set; }
		public short? AnoModelo { get; set; }
		public short? IdCor { get; set; }
		public short? IdPerfil { get; set; }
		public short? IdTipoCombustivel { get; set; }
		public byte? IdTipoFaturamento { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Apisul.RastreadorModeloIntegracao> Rastreadores { get; set; }
		public string ANTT { get; set; }
		/// <summary>
		/// Autonomo and Emblemado are false when left unset.
		/// </summary>
		public bool Autonomo { get; set; }
		public string Chassi { get; set; }
		public bool Emblemado { get; set; }
		public string EmitenteCNPJ { get; set; }
		public string Frota { get; set; }
		public long IdTipoClassificacao { get; set; }
		public long IdVeiculo { get; set; }
		public string Marca { get; set; }
		public string Modelo { get; set; }
		public string Observacao { get; set; }
		public string Placa { get; set; }
		public string Renavam { get; set; }
		public string TipoVeiculo { get; set; }
	}
}
