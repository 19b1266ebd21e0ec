using System;

namespace DrateVio.Virtual.Types.EFDReinf.v2_01_02.EvtRetCons
{
	[Serializable]
	public class Reinf
	{
	}
}
