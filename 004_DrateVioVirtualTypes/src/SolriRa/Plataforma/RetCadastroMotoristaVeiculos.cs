using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	[Serializable]
	public class RetCadastroMotoristaVeiculos
	{
		public string identificador { get; set; }
		public int? data { get; set; }
	}
}
