using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Rotograma_GerenciadoraRisco
	{
		public string Codigoexterno { get; set; }
		public DateTime DtAlt { get; set; }
		public DateTime DtInc { get; set; }
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public bool HasRow { get; set; }
		public int Sequencia { get; set; }
		public string Veiculo { get; set; }
		public int id { get; set; }
		public int idGerenciadoraRisco { get; set; }
	}
}
