/*
 * One servicoTomado XML element, read as documento, sit and mot strings.
 */
using System;

namespace DrateVio.Virtual.Types.DMSe.XML.v100.envioXML
{
	[Serializable]
	public class ServicoTomado
	{
		public string documento { get; set; }
		public string sit { get; set; }
		public string mot { get; set; }
	}
}
