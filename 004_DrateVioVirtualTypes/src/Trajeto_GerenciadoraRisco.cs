using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Trajeto_GerenciadoraRisco
	{
		public string Codigo { get; set; }
		public DateTime DtAlt { get; set; }
		public DateTime DtInc { get; set; }
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public bool HasRow { get; set; }
		public int Trajeto { get; set; }
		public int idGerenciadoraRisco { get; set; }
		public DateTime DtIntegracao { get; set; }
	}
}
