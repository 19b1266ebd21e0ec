/*
 * Plain settable data that nests Motoristas, Pontos, Rastreadores and Veiculos as lists of the
 * other integration types; DocumentoTransporte wraps one instance together with a SequenciaGR.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Apisul
{
	[Serializable]
	public class SMPModeloIntegracao
	{
		public short AnoSMP { get; set; }
		public string CNPJEmbarcador { get; set; }
		public string CNPJTransportadora { get; set; }
		public DateTime DataInicioViagem { get; set; }
		public string DocumentoControle { get; set; }
		public int IdEmitenteEmbarcador { get; set; }
		public int IdEmitenteTransportadora { get; set; }
		/// <summary>
		/// IdRota is nullable, so null and 0 are different states; the other ids are non-nullable
		/// and default to 0.
		/// </summary>
		public int? IdRota { get; set; }
		public long IdSMP { get; set; }
		public short IdTipoOperacao { get; set; }
		public string Manifesto { get; set; }
		/// <summary>
		/// The list properties start as null, not empty, so a caller must assign a list before
		/// adding items to it.
		/// </summary>
		public List<DrateVio.Virtual.Types.SolriRa.Apisul.MotoristaModeloIntegracao> Motoristas { get; set; }
		public string NomeRota { get; set; }
		public string NomeSolicitante { get; set; }
		public int NumeroSMP { get; set; }
		public string Observacao { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Apisul.SMPPontoModeloIntegracao> Pontos { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Apisul.RastreadorModeloIntegracao> Rastreadores { get; set; }
		public string Status { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Apisul.VeiculoModeloIntegracao> Veiculos { get; set; }
	}
}
