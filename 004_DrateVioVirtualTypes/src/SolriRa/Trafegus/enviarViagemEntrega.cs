using System;

namespace DrateVio.Virtual.Types.SolriRa.Trafegus
{
	/// <summary>A delivery of the trip: the client, when it is expected and the value of its goods.</summary>
	[Serializable]
	public class enviarViagemEntrega
	{
		public string documento_cliente { get; set; }
		public string data_previsao { get; set; }
		public decimal valor { get; set; }
	}
}
