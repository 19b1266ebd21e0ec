using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class RetornoWSDrateVio
	{
		public int CodigoSituacaoGerenciadora { get; set; }
		public int CodigoTecnologia { get; set; }
		public int DiferenciadorNumero { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public string Mensagem { get; set; }
		public string NumeroIdenticacaoRastreador { get; set; }
		public int NumeroSequencia { get; set; }
		public string PlacaVeiculo { get; set; }
		public long SequenciaGR { get; set; }
		public long SequenciaGegerenciamentoRisco { get; set; }
		public int Serie { get; set; }
		public int Unidade { get; set; }
		public short AnoSMP { get; set; }
		public string NumeroDocumento { get; set; }
		public string NumeroSMP { get; set; }
		public Enums.SituacaoEnvio SituacaoEnvio { get; set; }
	}
}
