/*
 * Maps the DMS-e batch critique XML: a sit element and a servicosTomados list, read through
 * Deserialize.
 */
using System;

namespace DrateVio.Virtual.Types.DMSe.XML.v100.envioXML
{
	[Serializable]
	public class retornoCriticaLoteDms
	{
		public string sit { get; set; }
		[System.Xml.Serialization.XmlElement("servicosTomados")]
		public ServicosTomados ServicosTomados { get; set; }

		/// <summary>The object that the XML text pXml holds.</summary>
		public static retornoCriticaLoteDms Deserialize(string pXml)
		{
			// Malformed XML, or a root other than retornoCriticaLoteDms, makes XmlSerializer throw
			// InvalidOperationException; the reader is disposed either way.
			using (var lLeitor = new System.IO.StringReader(pXml))
				return (retornoCriticaLoteDms)new System.Xml.Serialization.XmlSerializer(typeof(retornoCriticaLoteDms)).Deserialize(lLeitor);
		}
	}
}
