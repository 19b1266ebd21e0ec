using System;

namespace DrateVio.Virtual.Types.EFDReinf.v2_01_02.EvtTotal
{
	[Serializable]
	public class Reinf
	{
	}
}
