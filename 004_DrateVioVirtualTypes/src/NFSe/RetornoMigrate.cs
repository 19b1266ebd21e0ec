using System;

namespace DrateVio.Virtual.Types.NFSe
{
	[Serializable]
	public class RetornoMigrate
	{
		public string Documento { get; set; }
	}
}
