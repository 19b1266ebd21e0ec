using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Trajeto_AdministradoraPEF
	{
		public int AdministradoraPEF { get; set; }
		public string Codigoexterno { get; set; }
		public DateTime DtAlt { get; set; }
		public DateTime DtInc { get; set; }
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public bool HasRow { get; set; }
		public int Trajeto { get; set; }
	}
}
