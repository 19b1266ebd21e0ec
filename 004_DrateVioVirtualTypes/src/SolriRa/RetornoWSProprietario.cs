using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class RetornoWSProprietario
	{
		public string Mensagem { get; set; }
		public int SituacaoEnvio { get; set; }
	}
}
