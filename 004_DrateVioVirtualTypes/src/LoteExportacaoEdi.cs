using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class LoteExportacaoEdi
	{
		public int Sequencia { get; set; }

		/// <summary>What kept the file from being built: one entry a fault (none when it was built).</summary>
		public List<LoteExportacaoEdi_Log> ChildLog { get; } = new List<LoteExportacaoEdi_Log>();
	}
}
