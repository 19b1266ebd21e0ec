using System;

namespace DrateVio.Virtual.Types.SolriRa.Trafegus
{
	/// <summary>An accepted trip: its status and the provider's code for it.</summary>
	[Serializable]
	public class viagemSucesso
	{
		public string status { get; set; }
		public string cod_viagem { get; set; }
	}
}
