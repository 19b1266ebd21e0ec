using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Cidade_Parametro
	{
		public int? CodigoIBGE { get; set; }
		public bool HasRow { get; set; }
	}
}
