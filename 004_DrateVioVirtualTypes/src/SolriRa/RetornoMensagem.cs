using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	/// <summary>
	/// A message of an Apisul answer.
	/// </summary>
	[Serializable]
	public class RetornoMensagem
	{
		public int Codigo { get; set; }
		public string Mensagem { get; set; }
	}
}
