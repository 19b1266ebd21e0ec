using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>The situation of a contract that an administrator's step records.</summary>
	public enum TipoSituacaoPEF
	{
		Erro = 1,
		ConsultarStatus = 2,
		Cancelada = 3
	}
}
