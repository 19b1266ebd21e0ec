using System;

namespace DrateVio.Virtual.Types.CotacaoEletronica
{
	[Serializable]
	public class RetornoWSCotacaoEletronico
	{
		public string Mensagem { get; set; }
		public int SituacaoEnvio { get; set; }
	}
}
