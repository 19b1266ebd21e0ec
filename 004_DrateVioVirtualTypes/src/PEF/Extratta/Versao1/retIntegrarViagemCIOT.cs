using System;

namespace DrateVio.Virtual.Types.PEF.Extratta.Versao1
{
	/// <summary>
	/// The CIOT part of an Extratta trip answer.
	/// </summary>
	[Serializable]
	public class retIntegrarViagemCIOT
	{
		public string Mensagem { get; set; }
		public int Resultado { get; set; }
		public DrateVio.Virtual.Types.PEF.Extratta.Versao1.retIntegrarViagemCIOTDados Dados { get; set; }
	}
}
