using System;

namespace DrateVio.Virtual.Types.PEF.Extratta.Versao1
{
	/// <summary>
	/// The toll part of an Extratta trip answer.
	/// </summary>
	[Serializable]
	public class retIntegrarViagemPedagio
	{
		public string ProtocoloEnvioValePedagio { get; set; }
		public decimal? Valor { get; set; }
	}
}
