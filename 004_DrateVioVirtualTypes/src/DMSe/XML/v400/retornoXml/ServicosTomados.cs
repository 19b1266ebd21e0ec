using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.DMSe.XML.v400.retornoXml
{
	/// <summary>Os serviços tomados criticados no retorno da crítica do lote.</summary>
	[Serializable]
	public class ServicosTomados
	{
		[System.Xml.Serialization.XmlElement("servicoTomado")]
		public List<ServicoTomado> ServicoTomado { get; set; }
	}
}
