using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class PagamentoEletronicoFrete_Parcela
	{
		public bool HasRow { get; set; }
		public string IdParcelaAdministradora { get; set; }
	}
}
