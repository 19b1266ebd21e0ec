using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	public enum TipoMensagemRetorno
	{
		Erro,
		Sucesso,
		Informacao
	}
}
