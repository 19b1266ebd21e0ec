using System;

namespace DrateVio.Virtual.Types.EFDReinf.V2_01_02.EvtRet
{
	[Serializable]
	public class Reinf
	{
	}
}
