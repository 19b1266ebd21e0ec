/*
 * Plain serializable record of a pre-risk-management entry with its status, dates, send reply and
 * cancellation, keyed by a long id; it has no BaseTypes base or column attributes, so its setters
 * raise no notifications.
 */
using System;

namespace DrateVio.Virtual.Types.Manutencao
{
	[Serializable]
	public class GerarDocumentoAutomatico_PreGerenciamentoRisco
	{
		public string DescricaoRespostaEnvio { get; set; }
		public DateTime DtAlt { get; set; }
		public DateTime? DtCancelamento { get; set; }
		public DateTime? DtRespostaEnvio { get; set; }
		public long? SequenciagrCancelou { get; set; }
		public int Situacao { get; set; }
		public long id { get; set; }
		public string NumeroPreGerenciamentoRisco { get; set; }
		public int? SequenciagrUtilizado { get; set; }
		public int Grupo { get; set; }
		public int Empresa { get; set; }
		public int idGerenciadoraRisco { get; set; }
	}
}
