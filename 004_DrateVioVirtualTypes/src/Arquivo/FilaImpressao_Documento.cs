/*
 * Carries one print queue document as plain auto-properties with no change tracking. id and
 * idFilaImpressao are non-nullable longs and Usuario and EmissaoEletronica are non-nullable ints;
 * every other number is nullable, so an unset one reads null instead of 0.
 */
using System;

namespace DrateVio.Virtual.Types.Arquivo
{
	[Serializable]
	public class FilaImpressao_Documento
	{
		public string ChaveAcesso { get; set; }
		public string CnpjCpfCodigo { get; set; }
		public int? DiferenciadorNumero { get; set; }
		public DateTime? DtEmissao { get; set; }
		public int EmissaoEletronica { get; set; }
		public int? Empresa { get; set; }
		public int? Filial { get; set; }
		public int? Grupo { get; set; }
		public int? NumeroSeparacao { get; set; }
		public int? NumeroSequencia { get; set; }
		public int? SequenciaAutomatico { get; set; }
		public int? Serie { get; set; }
		public int? TipoDocumento { get; set; }
		public int? Unidade { get; set; }
		public int Usuario { get; set; }
		public long id { get; set; }
		public long idFilaImpressao { get; set; }
		public long? idRelatorio { get; set; }
		public int? SequenciaPallet { get; set; }
		public long? idArquivobinario { get; set; }
		public int? validado { get; set; }
	}
}
