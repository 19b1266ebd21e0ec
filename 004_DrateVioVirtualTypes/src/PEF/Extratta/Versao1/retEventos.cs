/*
 * One trip event in Extratta's answer; IdViagemEvento is null when absent.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.Extratta.Versao1
{
	[Serializable]
	public class retEventos
	{
		public string NumeroControle { get; set; }
		public long? IdViagemEvento { get; set; }
	}
}
