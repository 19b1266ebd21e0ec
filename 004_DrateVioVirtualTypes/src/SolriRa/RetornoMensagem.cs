using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	/// <summary>
	/// A message of an Apisul answer.
	/// </summary>
	[Serializable]
	public class RetornoMensagem
	{
		public string Codigo { get; set; }
		public string Mensagem { get; set; }
	}
}
