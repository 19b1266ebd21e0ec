using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.MoveMais
{
	[Serializable]
	public class CancelaVp
	{
		public int idIntern { get; set; }
		public string placaVeiculo { get; set; }
	}
}
