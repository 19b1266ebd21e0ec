using System;

namespace DrateVio.Virtual.Types.InforExchange
{
	/// <summary>The operation a RetornoIntegracaoInfor answers; NaoInformada in the answer of a call that failed before it began.</summary>
	public enum TipoIntegracaoInfor
	{
		NaoInformada = 0,
		IntegracaoCadastro = 1,
		DadosSaida = 2,
		EnvioRecebimentos = 3,
		IntegracaoEstoque = 4,
		IntegracaoProduto = 5
	}
}
