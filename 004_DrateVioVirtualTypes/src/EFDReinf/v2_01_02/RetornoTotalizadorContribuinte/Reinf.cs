using System;

namespace DrateVio.Virtual.Types.EFDReinf.v2_01_02.RetornoTotalizadorContribuinte
{
	[Serializable]
	public class Reinf
	{
	}
}
