using System;

namespace DrateVio.Virtual.Types.NFSe.Migrate
{
	[Serializable]
	public class exportardocumentos
	{
		public int Timeout { get; set; }
		public string Url { get; set; }
	}
}
