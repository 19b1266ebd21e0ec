using System;

namespace DrateVio.Virtual.Types.SolriRa.Trafegus
{
	/// <summary>The provider's answer to a lookup: the record, when it has one.</summary>
	[Serializable]
	public class retConsultarTransportador
	{
		public object transportador { get; set; }
	}
}
