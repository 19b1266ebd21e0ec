using System;

namespace DrateVio.Virtual.Types.EFDReinf.v2_01_02.RetornoTotalizadorEvento
{
	[Serializable]
	public class Reinf
	{
	}
}
