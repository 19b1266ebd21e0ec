using System;

namespace DrateVio.Virtual.Types.SolriRa.Trafegus
{
	/// <summary>The provider's answer to a lookup: the record, when it has one.</summary>
	[Serializable]
	public class retConsultarVeiculo
	{
		public object veiculo { get; set; }
	}
}
