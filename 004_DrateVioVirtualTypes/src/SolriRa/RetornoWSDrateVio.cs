/*
 * Outcome of a submission, extending DUVResumido with the tracker, plate, SMP number and year,
 * document number, risk-management sequence and send situation.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class RetornoWSDrateVio : DUVResumido
	{
		public int CodigoSituacaoGerenciadora { get; set; }
		public int CodigoTecnologia { get; set; }
		public string Mensagem { get; set; }
		public string NumeroIdenticacaoRastreador { get; set; }
		public string PlacaVeiculo { get; set; }
		public long SequenciaGegerenciamentoRisco { get; set; }
		public short AnoSMP { get; set; }
		public int NumeroDocumento { get; set; }
		/// <summary>
		/// NumeroSMP is a string here, while RetornoInsereSMP holds it as an int.
		/// </summary>
		public string NumeroSMP { get; set; }
		public Enums.SituacaoEnvio SituacaoEnvio { get; set; }
	}
}
