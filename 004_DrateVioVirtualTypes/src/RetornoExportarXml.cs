/*
 * Returns exported XML as one string and raises no change notifications.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class RetornoExportarXml
	{
		public string ConteudoXml { get; set; }
	}
}
