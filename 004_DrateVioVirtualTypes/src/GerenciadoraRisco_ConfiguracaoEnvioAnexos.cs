using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class GerenciadoraRisco_ConfiguracaoEnvioAnexos
	{
	}
}
