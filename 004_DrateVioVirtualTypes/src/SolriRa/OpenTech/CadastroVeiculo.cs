/*
 * Holds the quick registration of a vehicle: plate, fleet number, year, model, type, colour,
 * licensing city, two tracker companies with their addresses, tolerance dates and capacities.
 * CadastroVeiculoCompleto embeds it as cadastroVeicRapido.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.OpenTech
{
	[Serializable]
	public class CadastroVeiculo
	{
		/// <summary>
		/// Accessories are bare integer codes, and the list starts null.
		/// </summary>
		public System.Collections.Generic.List<int> acessorios { get; set; }
		public int cdCidLicencia { get; set; }
		public int cdCor { get; set; }
		public int cdEmpRastrea { get; set; }
		public int cdEmpRastrea2 { get; set; }
		public string cdEnderRastr { get; set; }
		public string cdEnderRastr2 { get; set; }
		public int cdModVeic { get; set; }
		public int cdOpTolerancia { get; set; }
		public int cdTipoCar { get; set; }
		public int cdTpVeic { get; set; }
		public int cdpaisorigem { get; set; }
		public string dtAlterTolerancia { get; set; }
		public string dtFinalTolerancia { get; set; }
		public string dtInicialTolerancia { get; set; }
		/// <summary>
		/// These flags are ints rather than bools, so the type does not limit them to 0 or 1.
		/// </summary>
		public int flTpRastGPRS { get; set; }
		public int flTpRastSatelital { get; set; }
		public string flVinculo { get; set; }
		public int nrAnoFab { get; set; }
		public string nrFrota { get; set; }
		public string nrPlaca { get; set; }
		public decimal vlCapPallets { get; set; }
		public decimal vlCapPeso { get; set; }
		public decimal vlCapVol { get; set; }
		public decimal vlTara { get; set; }
	}
}
