using System;

namespace DrateVio.Virtual.Types.IxlaNor
{
	[Serializable]
	public class Conhecimento_Parametro
	{
		public bool HasRow { get; set; }
		public string NomeFormulario { get; set; }
		public int autorFormulario { get; set; }
	}
}
