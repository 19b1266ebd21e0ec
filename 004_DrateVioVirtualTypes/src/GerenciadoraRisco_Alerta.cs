using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class GerenciadoraRisco_Alerta
	{
		public int AcaoPreGerenciamentoRisco { get; set; }
		public DateTime DtInc { get; set; }
		public bool HasRow { get; set; }
		public int idGerenciadoraRisco { get; set; }
	}
}
