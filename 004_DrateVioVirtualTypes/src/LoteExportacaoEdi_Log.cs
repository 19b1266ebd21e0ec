using System;

namespace DrateVio.Virtual.Types
{
	/// <summary>A fault found while building an export file: what it is and where.</summary>
	[Serializable]
	public class LoteExportacaoEdi_Log
	{
		public string Descricao { get; set; }
		public string Complemento { get; set; }
	}
}
