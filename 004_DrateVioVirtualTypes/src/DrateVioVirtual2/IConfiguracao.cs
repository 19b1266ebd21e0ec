using System;

namespace DrateVio.Virtual.Types.DrateVioVirtual2
{
	public interface IConfiguracao
	{
	}
}
