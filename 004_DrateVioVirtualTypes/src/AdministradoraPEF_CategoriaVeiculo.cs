using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class AdministradoraPEF_CategoriaVeiculo
	{
		public string CategoriaVeiculo { get; set; }
		public bool HasRow { get; set; }
	}
}
