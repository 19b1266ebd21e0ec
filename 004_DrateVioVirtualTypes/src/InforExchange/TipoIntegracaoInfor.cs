using System;

namespace DrateVio.Virtual.Types.InforExchange
{
	public enum TipoIntegracaoInfor
	{
		IntegracaoCadastro = 1
	}
}
