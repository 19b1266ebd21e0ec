using System;

namespace DrateVio.Virtual.Types.EasyDoc
{
	[Serializable]
	public class IntegracaoComprovanteeasydoc
	{
	}
}
