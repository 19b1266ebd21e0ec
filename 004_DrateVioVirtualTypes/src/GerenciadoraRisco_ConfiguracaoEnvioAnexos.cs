/*
 * One attachment sending setting: a long binary file type id.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class GerenciadoraRisco_ConfiguracaoEnvioAnexos
	{
		public long iDTipoArquivobinario { get; set; }
	}
}
