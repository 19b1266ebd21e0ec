using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Filial_Parametro
	{
		public string Chavecomunicacaonfse { get; set; }
	}
}
