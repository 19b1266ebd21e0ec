using System;

namespace DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos
{
	[Serializable]
	public class Reinf
	{
		public DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos.ReinfEnvioLoteEventos envioLoteEventos { get; set; }
	}
}
