using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class LoteExportacaoEdi
	{
		public int Sequencia { get; set; }
		/// <summary>The problems found while the file was generated; none when it can be sent.</summary>
		public List<DrateVio.Virtual.Types.LoteExportacaoEdi_Log> ChildLog { get; set; } = new List<DrateVio.Virtual.Types.LoteExportacaoEdi_Log>();
	}
}
