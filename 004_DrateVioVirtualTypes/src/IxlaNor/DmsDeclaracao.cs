using System;

namespace DrateVio.Virtual.Types.IxlaNor
{
	[Serializable]
	public class DmsDeclaracao
	{
	}
}
