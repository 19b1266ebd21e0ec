/*
 * Holds an invoice's NF-e access key, issuer, number, series and optional issue date, plus the
 * Grupo, Empresa, Filial and Unidade ints; it has no change notification.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Conhecimento_NotaFiscal
	{
		public string ChaveAcessoNFe { get; set; }
		public int EmissaoEletronica { get; set; }
		public string CnpjCpfCodigoEmissor { get; set; }
		public DateTime? DtEmissao { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public int NumeroNotaFiscal { get; set; }
		public string SerieNotaFiscal { get; set; }
		public int Unidade { get; set; }
	}
}
