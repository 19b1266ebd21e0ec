using System;

namespace DrateVio.Virtual.Types.PEF.Extratta.Versao1
{
	/// <summary>The CIOT Extratta authorised for the trip.</summary>
	[Serializable]
	public class retIntegrarViagemCIOTDados
	{
		public string Ciot { get; set; }
	}
}
