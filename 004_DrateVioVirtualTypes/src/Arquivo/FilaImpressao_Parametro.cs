using System;

namespace DrateVio.Virtual.Types.Arquivo
{
	[Serializable]
	public class FilaImpressao_Parametro
	{
	}
}
