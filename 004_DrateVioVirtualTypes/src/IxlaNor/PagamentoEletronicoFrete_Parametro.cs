using System;

namespace DrateVio.Virtual.Types.IxlaNor
{
	[Serializable]
	public class PagamentoEletronicoFrete_Parametro
	{
		public bool HasRow { get; set; }
		public string NomeFormulario { get; set; }
	}
}
