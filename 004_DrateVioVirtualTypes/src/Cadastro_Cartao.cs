using System;

namespace DrateVio.Virtual.Types
{
	/// <summary>A card of a registration at a payment administrator: whether it is the default one, active, and what it is used for.</summary>
	[Serializable]
	public class Cadastro_Cartao
	{
		public string Numero { get; set; }
		public int Administradora { get; set; }
		public int Padrao { get; set; }
		public int AtivoInativo { get; set; }
		public int Utilizacao { get; set; }
		public int VinculoAdministradoraPEF { get; set; }
		public string CpfCodigoResponsavel { get; set; }
	}
}
