/*
 * Query by CNPJ and protocol number, which Serialize turns into XML.
 */
using System;

namespace DrateVio.Virtual.Types.NFSe.Migrate
{
	[Serializable]
	public class ExportacaoDocumentoConsultaLote
	{
		public string CnpjEmpresa { get; set; }
		public string ProtNumero { get; set; }

		/// <summary>The object as XML text, declared utf-8.</summary>
		public string Serialize()
		{
			var lMemoria = new System.IO.MemoryStream();
			// UTF8Encoding(false) writes no byte-order mark, so the decoded text starts at the XML
			// declaration.
			using (var lEscritor = new System.IO.StreamWriter(lMemoria, new System.Text.UTF8Encoding(false)))
				new System.Xml.Serialization.XmlSerializer(typeof(ExportacaoDocumentoConsultaLote)).Serialize(lEscritor, this);
			return System.Text.Encoding.UTF8.GetString(lMemoria.ToArray());
		}
	}
}
