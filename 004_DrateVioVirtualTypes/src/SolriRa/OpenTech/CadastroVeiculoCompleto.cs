/*
 * Extends a vehicle's quick registration, which is held in cadastroVeicRapido, with the owner's
 * identity, address, phones and parents, and the lien holder's name and document. It also adds the
 * chassis, RENAVAM, model year, fuel type, odometer, several expiry dates and two financial
 * targets. Nothing ties the two objects together, so leaving cadastroVeicRapido null leaves the
 * record with no plate or vehicle type.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.OpenTech
{
	[Serializable]
	public class CadastroVeiculoCompleto
	{
		public string antt { get; set; }
		public DrateVio.Virtual.Types.SolriRa.OpenTech.CadastroVeiculo cadastroVeicRapido { get; set; }
		public int cdCid { get; set; }
		public int cdNaturalidade { get; set; }
		public int cdOrgaEmisRG { get; set; }
		public int cdPaisNac { get; set; }
		public int cdTpComb { get; set; }
		public int cdpaisorigemProp { get; set; }
		public string dsBairro { get; set; }
		public string dsComplRua { get; set; }
		public string dsConjuge { get; set; }
		public string dsEmail { get; set; }
		public string dsMae { get; set; }
		public string dsNome { get; set; }
		public string dsNomeAlienador { get; set; }
		public string dsPai { get; set; }
		public string dsRua { get; set; }
		/// <summary>
		/// All dates are strings, and neither their format nor their order is checked here.
		/// </summary>
		public string dtEmis { get; set; }
		public string dtExped { get; set; }
		public string dtNasc { get; set; }
		public string dtTransf { get; set; }
		public string dtValidadeRNTRC { get; set; }
		public string dtVctoCalibragem { get; set; }
		public string dtVctoCapacitacao { get; set; }
		public string dtVctoMapa { get; set; }
		public string flSexo { get; set; }
		public int nrAnoMod { get; set; }
		public string nrCEP { get; set; }
		public string nrCGCCPF { get; set; }
		public string nrCNPJCPFAlienador { get; set; }
		public string nrCert { get; set; }
		public string nrChassi { get; set; }
		public string nrDDD1 { get; set; }
		public string nrDDD2 { get; set; }
		public string nrDDDFax { get; set; }
		public string nrFax { get; set; }
		public string nrFone1 { get; set; }
		public string nrFone2 { get; set; }
		public string nrIdent { get; set; }
		/// <summary>
		/// Both targets are decimals that default to 0 when unset, which cannot be told apart from
		/// a real zero.
		/// </summary>
		public decimal nrMetaFinanceiraKm { get; set; }
		public decimal nrMetaFinanceiraRs { get; set; }
		public string nrRenavam { get; set; }
		public string nrRua { get; set; }
		public decimal vlOdometro { get; set; }
	}
}
