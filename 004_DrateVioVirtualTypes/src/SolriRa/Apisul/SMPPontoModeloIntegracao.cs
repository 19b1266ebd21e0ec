/*
 * Plain settable data for one entry of SMPModeloIntegracao.Pontos, with Cargas, Coordenadas and
 * Documentos lists that all start as null.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Apisul
{
	[Serializable]
	public class SMPPontoModeloIntegracao
	{
		public List<DrateVio.Virtual.Types.SolriRa.Apisul.SMPPontoCargaModeloIntegracao> Cargas { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Apisul.Coordenada> Coordenadas { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.Apisul.SMPPontoDocumentoSMPModeloIntegracao> Documentos { get; set; }
		/// <summary>
		/// IdTipoPontoSMP is a byte, so only values from 0 to 255 fit.
		/// </summary>
		public byte IdTipoPontoSMP { get; set; }
		public string Apelido { get; set; }
		public string CEP { get; set; }
		public string CNPJ { get; set; }
		public string Cidade { get; set; }
		public int? CodigoIBGECidade { get; set; }
		public string Endereco { get; set; }
		public string Estado { get; set; }
		public long? IdPontoGeografico { get; set; }
		public long IdSMPPonto { get; set; }
		public string Identificador { get; set; }
		/// <summary>
		/// JanelaInicial and JanelaFinal are nullable and set independently; nothing here checks
		/// that the first is not later than the second.
		/// </summary>
		public DateTime? JanelaFinal { get; set; }
		public DateTime? JanelaInicial { get; set; }
		public string Pais { get; set; }
		public DateTime? PrevisaoChegada { get; set; }
		/// <summary>
		/// Raio and TempoPermanencia are nullable ints, so leaving them null is a different state
		/// from setting them to 0.
		/// </summary>
		public int? Raio { get; set; }
		public string Telefone { get; set; }
		public int? TempoPermanencia { get; set; }
	}
}
