using System;

namespace DrateVio.Virtual.Types.Enums
{
	public enum Ambiente
	{
		HOMOLOGACAO,
		Homologacao,
		PRODUCAO,
		Producao
	}
}
