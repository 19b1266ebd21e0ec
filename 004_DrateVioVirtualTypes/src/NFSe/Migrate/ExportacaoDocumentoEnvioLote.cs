/*
 * Export request for a range of documents by number, issue date, model, status and optional serie,
 * which Serialize turns into XML.
 */
using System;

namespace DrateVio.Virtual.Types.NFSe.Migrate
{
	[Serializable]
	public class ExportacaoDocumentoEnvioLote
	{
		public string CnpjEmpresa { get; set; }
		public string EmitidoRecebido { get; set; }
		public string ModeloDocumento { get; set; }
		public int NumeroFinal { get; set; }
		public int NumeroInicial { get; set; }
		public string ResumoDocumento { get; set; }
		public int StatutsDocumento { get; set; }
		public int Versao { get; set; }
		public int tpAmb { get; set; }
		public DateTime DataEmissaoFinal { get; set; }
		public DateTime DataEmissaoInicial { get; set; }
		public int? serie { get; set; }

		/// <summary>The object as XML text, declared utf-8.</summary>
		public string Serialize()
		{
			var lMemoria = new System.IO.MemoryStream();
			// UTF8Encoding(false) writes no byte-order mark, and disposing the writer flushes it
			// before the bytes are read.
			using (var lEscritor = new System.IO.StreamWriter(lMemoria, new System.Text.UTF8Encoding(false)))
				new System.Xml.Serialization.XmlSerializer(typeof(ExportacaoDocumentoEnvioLote)).Serialize(lEscritor, this);
			// ToArray still works after the writer has closed the MemoryStream.
			return System.Text.Encoding.UTF8.GetString(lMemoria.ToArray());
		}
	}
}
