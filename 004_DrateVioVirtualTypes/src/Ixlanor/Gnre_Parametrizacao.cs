/*
 * GNRE parameter record with its UF: creditor CNPJ/CPF, default product, revenue, document type,
 * detail, nature and qualification codes, kept as strings, plus the GNRE version and an id.
 */
using System;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable]
	public class Gnre_Parametrizacao
	{
		public string CnpjCpfCodigoCredor { get; set; }
		public string CodigoProdutoPadrao { get; set; }
		public string CodigoReceita { get; set; }
		public string CodigoTipoDocumento { get; set; }
		public string Uf { get; set; }
		public int Versao_Gnre { get; set; }
		public string CodigoDetalhamentoReceita { get; set; }
		public string CodigoNaturezaSefaz { get; set; }
		public string CodigoQualificacaoNatureza { get; set; }
		public int id { get; set; }
	}
}
