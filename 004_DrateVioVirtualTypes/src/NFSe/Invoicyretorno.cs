using System;

namespace DrateVio.Virtual.Types.NFSe
{
	[Serializable]
	public class Invoicyretorno
	{
	}
}
