using System;

namespace DrateVio.Virtual.Types.NFSe.Migrate
{
	[Serializable]
	public class FilaImportacaoXmlNFSemigrate_retws
	{
	}
}
