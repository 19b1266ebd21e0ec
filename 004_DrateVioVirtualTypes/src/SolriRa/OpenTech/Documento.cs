/*
 * Nests under AutorizacaoEmbarque.documentos and nests NotaFiscal entries in nfs, each of which
 * carries its own products. As a result, products can sit at three levels: the authorisation, the
 * document and the invoice. Besides the delivery itself, it carries the issuer's and recipient's
 * countries and documents, volumes, pieces, seals, a ship name, client control numbers, and
 * invoice-swap and scheduling codes.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.OpenTech
{
	/// <summary>A document (a delivery) of a boarding authorisation: where it goes, to whom, its products and invoices.</summary>
	[Serializable]
	public class Documento
	{
		public string nrDoc { get; set; }
		public int tpDoc { get; set; }
		public decimal valorDoc { get; set; }
		public int tpOperacao { get; set; }
		/// <summary>
		/// dtPrevista is a DateTime that holds DateTime.MinValue when unset, while dtPrevistaSaida
		/// is a free string with no checked format.
		/// </summary>
		public DateTime dtPrevista { get; set; }
		public string dtPrevistaSaida { get; set; }
		public int cdCid { get; set; }
		public string dsRua { get; set; }
		public string nrRua { get; set; }
		public string complementoRua { get; set; }
		public string dsBairro { get; set; }
		public string nrCep { get; set; }
		public string nrFone1 { get; set; }
		public string nrFone2 { get; set; }
		public int cdEmbarcador { get; set; }
		public int cdPaisOrigemEmitente { get; set; }
		public string nrCnpjCpfEmitente { get; set; }
		public int cdPaisOrigemDestinatario { get; set; }
		public string nrCnpjCPFDestinatario { get; set; }
		public string nrCnpjCpfDestinatarioSequencia { get; set; }
		/// <summary>
		/// Coordinates are single-precision floats, which keep about seven significant digits.
		/// </summary>
		public float Latitude { get; set; }
		public float Longitude { get; set; }
		public string dsNome { get; set; }
		public int qtVolumes { get; set; }
		public int qtPecas { get; set; }
		public string nrLacreSIF { get; set; }
		public string nrLacreArmador { get; set; }
		public string dsNavio { get; set; }
		public string dsSiglaOrig { get; set; }
		public string dsSiglaDest { get; set; }
		public int flRegiao { get; set; }
		public string nrControleCliente1 { get; set; }
		public string nrControleCliente2 { get; set; }
		public string nrControleCliente3 { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.OpenTech.Produto> produtos { get; set; }
		/// <summary>
		/// Cube and weight are ints here, so fractions are lost, unlike the decimal valorDoc.
		/// </summary>
		public int vlCubagem { get; set; }
		public int vlPeso { get; set; }
		public int cdTransp { get; set; }
		public string nrDDDFone1 { get; set; }
		public string nrDDDFone2 { get; set; }
		public string nrControleCliente7 { get; set; }
		public string nrControleCliente8 { get; set; }
		public string nrControleCliente9 { get; set; }
		public string nrControleCliente10 { get; set; }
		public int flTrocaNota { get; set; }
		public int cdTrocaNota { get; set; }
		/// <summary>
		/// The nullable ints stay null when unset, so they can tell a missing value from zero,
		/// which the plain int fields cannot.
		/// </summary>
		public int? cdProgramacaoDestinatario { get; set; }
		public int? cdProgramacao { get; set; }
		public List<DrateVio.Virtual.Types.SolriRa.OpenTech.NotaFiscal> nfs { get; set; }
		public int? vlInicioDiariaNoPrazo { get; set; }
		public int? vlInicioDiariaAtrasado { get; set; }
		public int? flReentrega { get; set; }
	}
}
