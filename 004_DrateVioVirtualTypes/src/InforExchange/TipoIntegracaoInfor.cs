using System;

namespace DrateVio.Virtual.Types.InforExchange
{
	public enum TipoIntegracaoInfor
	{
		IntegracaoCadastro = 1,
		DadosSaida = 2,
		EnvioRecebimentos = 3,
		IntegracaoEstoque = 4,
		IntegracaoProduto = 5
	}
}
