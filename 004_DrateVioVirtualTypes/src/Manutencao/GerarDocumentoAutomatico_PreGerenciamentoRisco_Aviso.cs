using System;

namespace DrateVio.Virtual.Types.Manutencao
{
	[Serializable]
	public class GerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso
	{
		public DateTime DtInc { get; set; }
		public bool HasRow { get; set; }
		public int Acao { get; set; }
		public long idPreGerenciamentoRisco { get; set; }
	}
}
