/*
 * Carries one row read for a DMS-e declaration, with the supplier's identity, address and phone,
 * then the document's kind, series, number, date and status, and its ISS amounts. Apart from the
 * long document number and five decimal amounts every field is a string, so codes such as the IBGE
 * city code and CEP can keep leading zeros.
 */
using System;

namespace DrateVio.Virtual.Types.DMSe
{
	/// <summary>Um serviço tomado (nota de entrada) de uma declaração de DMS-e, com o seu prestador (dmsdeclaracao_entrada).</summary>
	[Serializable]
	public class DMSeSelectEntradas1Retorno
	{
		public string Razaosocialfornecedor { get; set; }
		public string Cnpjcpfcodigofornecedor { get; set; }
		public string Codigoibgecidadefornecedor { get; set; }
		public string Cidadefornecedor { get; set; }
		public string Uffornecedor { get; set; }
		public string Paisfornecedor { get; set; }
		public string Inscricaoestadualfornecedor { get; set; }
		public string Inscricaomunicipalfornecedor { get; set; }
		public string Enderecofornecedor { get; set; }
		public string Numeroenderecofornecedor { get; set; }
		public string Complementoenderecofornecedor { get; set; }
		public string Bairrofornecedor { get; set; }
		public string Cepfornecedor { get; set; }
		public string Dddfonefornecedor { get; set; }
		public string Fonefornecedor { get; set; }
		public string Especiedocumento { get; set; }
		public string Seriedocumento { get; set; }
		public long Numerodocumento { get; set; }
		/// <summary>
		/// Text, not a DateTime, so no parsing happens here; its format is whatever the filler
		/// writes.
		/// </summary>
		public string Dtemissao { get; set; }
		public string Statusdocumento { get; set; }
		public string Codigomunicipiotributacao { get; set; }
		public string Tipoiss { get; set; }
		/// <summary>
		/// Valorservicos through Valoriss are non-nullable decimals, so a missing amount reads 0
		/// rather than null.
		/// </summary>
		public decimal Valorservicos { get; set; }
		public decimal Valordesconto { get; set; }
		public decimal Valorbasecalculoiss { get; set; }
		public decimal Aliquotaiss { get; set; }
		public decimal Valoriss { get; set; }
	}
}
