using System;

namespace DrateVio.Virtual.Types.SolriRa.Trafegus
{
	/// <summary>A rejection of the provider: its code, the field and value refused, and why.</summary>
	[Serializable]
	public class error
	{
		public string cod { get; set; }
		public string campo { get; set; }
		public string valor { get; set; }
		public string mensagem { get; set; }
	}
}
