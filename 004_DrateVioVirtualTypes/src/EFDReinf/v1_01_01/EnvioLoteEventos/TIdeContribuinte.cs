using System;

namespace DrateVio.Virtual.Types.EFDReinf.v1_01_01.EnvioLoteEventos
{
	[Serializable]
	public class TIdeContribuinte
	{
		public int tpInsc { get; set; }
		public string nrInsc { get; set; }
	}
}
