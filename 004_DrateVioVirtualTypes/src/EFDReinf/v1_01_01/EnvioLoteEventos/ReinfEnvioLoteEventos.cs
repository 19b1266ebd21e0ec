using System;

namespace DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos
{
	[Serializable]
	public class ReinfEnvioLoteEventos
	{
		public DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos.ReinfEnvioLoteEventosEventos eventos { get; set; }
		public DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos.TIdeContribuinte ideContribuinte { get; set; }
	}
}
