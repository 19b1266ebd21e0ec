using System;

namespace DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos
{
	[Serializable]
	public class ReinfEnvioLoteEventosEventos
	{
		public DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos.TArquivoReinf[] evento { get; set; }
	}
}
