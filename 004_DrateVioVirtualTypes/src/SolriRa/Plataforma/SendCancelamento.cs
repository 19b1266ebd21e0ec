using System;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	/// <summary>The cancellation (smCancelamento) of a trip's monitoring, by the number the platform gave it.</summary>
	[Serializable]
	public class SendCancelamento
	{
		public string gerenciadora { get; set; }
		public string cnpj_embarcador { get; set; }
		public string num_sm { get; set; }
	}
}
