using System;

namespace DrateVio.Virtual.Types.manutencao
{
	[Serializable]
	public class GerenciamentoServico
	{
		public int CodigoServico { get; set; }
		public string Descricao { get; set; }
		public bool HasRow { get; set; }
		public string Nome { get; set; }
	}
}
