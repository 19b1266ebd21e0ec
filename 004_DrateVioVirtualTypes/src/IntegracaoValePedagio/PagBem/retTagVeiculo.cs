using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio.PagBem
{
	/// <summary>One tag of a vehicle at PagBem: whether it can pay tolls, and why not.</summary>
	[Serializable]
	public class retTagVeiculo
	{
		public bool isAptoPedagio { get; set; }
		public string mensagem { get; set; }
	}
}
