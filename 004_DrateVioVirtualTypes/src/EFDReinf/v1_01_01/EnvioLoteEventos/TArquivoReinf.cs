using System;

namespace DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos
{
	[Serializable]
	public class TArquivoReinf
	{
	}
}
