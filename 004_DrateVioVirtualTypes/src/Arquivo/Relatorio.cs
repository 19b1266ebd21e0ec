using System;

namespace DrateVio.Virtual.Types.Arquivo
{
	[Serializable]
	public class Relatorio
	{
		public bool HasRow { get; set; }
	}
}
