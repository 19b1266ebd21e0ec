using System;

namespace DrateVio.Virtual.Types.NFSe.Enums
{
	public enum SituacaoProcessamento
	{
		ERRO
	}
}
