using System;

namespace DrateVio.Virtual.Types.Manutencao
{
	[Serializable]
	public class Integracaofusion_Carga
	{
		public DateTime DtInc { get; set; }
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public bool HasRow { get; set; }
		public int Situacao { get; set; }
		public int SituacaoConfirmacaoFusion { get; set; }
	}
}
