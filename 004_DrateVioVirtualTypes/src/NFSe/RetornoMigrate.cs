using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.NFSe
{
	/// <summary>The Documento elements of an InvoiCy reply document, read under one root.</summary>
	[Serializable]
	public class RetornoMigrate
	{
		[System.Xml.Serialization.XmlElement("Documento")]
		public List<DrateVio.Virtual.Types.NFSe.Documento> Documento { get; set; }
	}
}
