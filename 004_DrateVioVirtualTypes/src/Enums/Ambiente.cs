using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>
	/// Ambiente de emissão dos documentos eletrônicos (tpAmb): 1 produção, 2 homologação, 0 não informado; no XML, o código.
	/// </summary>
	public enum Ambiente
	{
		[System.Xml.Serialization.XmlEnum("0")]
		Nenhum = 0,
		[System.Xml.Serialization.XmlEnum("1")]
		Producao = 1,
		[System.Xml.Serialization.XmlEnum("2")]
		Homologacao = 2
	}
}
