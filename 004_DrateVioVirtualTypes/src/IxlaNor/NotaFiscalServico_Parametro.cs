using System;

namespace DrateVio.Virtual.Types.IxlaNor
{
	[Serializable]
	public class NotaFiscalServico_Parametro
	{
		public bool HasRow { get; set; }
		public string NomeFormulario { get; set; }
	}
}
