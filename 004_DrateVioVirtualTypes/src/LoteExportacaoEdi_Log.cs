using System;

namespace DrateVio.Virtual.Types
{
	/// <summary>One problem found while a file of a lot was generated.</summary>
	[Serializable]
	public class LoteExportacaoEdi_Log
	{
		public string Descricao { get; set; }
		public string Complemento { get; set; }
	}
}
