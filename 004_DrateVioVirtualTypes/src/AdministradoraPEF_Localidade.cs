using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class AdministradoraPEF_Localidade
	{
		public int Codigo { get; set; }
		public int CodigoIBGE { get; set; }
		public DateTime DtInc { get; set; }
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public bool HasRow { get; set; }
	}
}
