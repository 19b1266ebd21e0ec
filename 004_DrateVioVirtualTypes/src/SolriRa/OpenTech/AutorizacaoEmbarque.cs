/*
 * Holds one boarding authorisation as flat public auto-properties with no logic: city, client,
 * shipper, carrier and route codes, a cavalo and up to two carretas with plates and trackers, up
 * to two drivers, ten trip-control texts, planned dates, and the load's weight and value.
 * Documents hang from it in documentos, and each Documento can carry its own products and
 * invoices, while produtos holds products for the authorisation as a whole.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.OpenTech
{
	[Serializable]
	public class AutorizacaoEmbarque
	{
		public int CdCidDestino { get; set; }
		public int CdCidOrigem { get; set; }
		public int CdCliente { get; set; }
		public int CdEmbarcador { get; set; }
		public int CdEmpRastrCarreta1 { get; set; }
		public int CdEmpRastrCavalo { get; set; }
		public int CdPaisOrigemCarreta1 { get; set; }
		public int CdPaisOrigemCarreta2 { get; set; }
		public int CdPaisOrigemCavalo { get; set; }
		public int CdPaisOrigemMot1 { get; set; }
		public int CdPaisOrigemMot2 { get; set; }
		public int CdPas { get; set; }
		public int CdRota { get; set; }
		public int CdTipooperacao { get; set; }
		public int CdTransp { get; set; }
		public string CdVincMot1 { get; set; }
		public string CdVincMot2 { get; set; }
		public string ChaveAcesso { get; set; }
		public decimal DistanciaTotal { get; set; }
		public string DsControleViag1 { get; set; }
		public string DsControleViag10 { get; set; }
		public string DsControleViag2 { get; set; }
		public string DsControleViag3 { get; set; }
		public string DsControleViag4 { get; set; }
		public string DsControleViag5 { get; set; }
		public string DsControleViag6 { get; set; }
		public string DsControleViag7 { get; set; }
		public string DsControleViag8 { get; set; }
		public string DsControleViag9 { get; set; }
		public string DsFone1RespViag { get; set; }
		public string DsFone2RespViag { get; set; }
		public string DsNomeRespViag { get; set; }
		/// <summary>
		/// Both planned dates are strings, so nothing here parses them, checks their format or
		/// checks that the start comes before the end.
		/// </summary>
		public string DtPrevFim { get; set; }
		public string DtPrevIni { get; set; }
		public string NomeMot1 { get; set; }
		public string NomeMot2 { get; set; }
		public string NrControleCarga { get; set; }
		public string NrDDDCelMot { get; set; }
		public string NrDocMotorista1 { get; set; }
		public string NrDocMotorista2 { get; set; }
		public string NrFonecel { get; set; }
		public string NrFrota { get; set; }
		public string NrPlacaCarreta1 { get; set; }
		public string NrPlacaCavalo { get; set; }
		public string NrplacaCarreta2 { get; set; }
		public decimal PesoCarga { get; set; }
		public string RastreadorCarreta1 { get; set; }
		public string RastreadorCavalo { get; set; }
		public decimal VlCarga { get; set; }
		/// <summary>
		/// Both lists start null, so code that fills the object must create each list before adding
		/// to it.
		/// </summary>
		public List<DrateVio.Virtual.Types.SolriRa.OpenTech.Documento> documentos { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.OpenTech.Produto> produtos { get; set; }
	}
}
