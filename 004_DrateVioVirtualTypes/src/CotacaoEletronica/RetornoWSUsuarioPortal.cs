using System;

namespace DrateVio.Virtual.Types.CotacaoEletronica
{
	[Serializable]
	public class RetornoWSUsuarioPortal
	{
		public string Mensagem { get; set; }
		public int SituacaoEnvio { get; set; }
	}
}
