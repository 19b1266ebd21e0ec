using System;

namespace DrateVio.Virtual.Types.InforExchange
{
	[Serializable]
	public class RetornoIntegracaoInfor
	{
	}
}
