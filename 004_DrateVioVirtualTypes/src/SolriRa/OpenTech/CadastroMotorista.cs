/*
 * Holds the quick registration of a driver: client, country and profession codes, access key,
 * phone area codes, contract, birth and document dates, MOPP and licence numbers, and identity
 * documents, all as plain auto-properties. CadastroMotoristaCompleto embeds an instance as
 * cadastroMotRapido, so the full registration reuses these fields rather than repeating them.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.OpenTech
{
	[Serializable]
	public class CadastroMotorista
	{
		public int CdCliente { get; set; }
		public int CdEntidadeMOPP { get; set; }
		public int CdPaisOrigem { get; set; }
		public int CdPas { get; set; }
		public int CdProfis { get; set; }
		public string ChaveAcesso { get; set; }
		public string DDD1 { get; set; }
		public string DDD2 { get; set; }
		public string DDDFax { get; set; }
		/// <summary>
		/// Every date here is a string, so its format is set by whoever fills it, not by this type.
		/// </summary>
		public string DtContratacao { get; set; }
		public string DtDocEmissao { get; set; }
		public string DtDocEmissaoCNH { get; set; }
		public string DtDocVencCNH { get; set; }
		public string DtDocVencMOOP { get; set; }
		public string DtDpNascimento { get; set; }
		public string NrMOPP { get; set; }
		public string NrMatricula { get; set; }
		public int NumDocOrgExp { get; set; }
		public int NumDocUF { get; set; }
		public int NumDpNacionalidade { get; set; }
		public int NumEndCidade { get; set; }
		public string StrDocCPF { get; set; }
		public string StrDocCategoria { get; set; }
		public string StrDocNrCNH { get; set; }
		public string StrDocNrRegistro { get; set; }
		public string StrDocRG { get; set; }
		public string StrDocVinculo { get; set; }
		public string StrDpNome { get; set; }
		public string StrEndFax { get; set; }
		public string StrEndFone1 { get; set; }
		public string StrEndFone2 { get; set; }
		public string StrNrRadio { get; set; }
	}
}
