using System;

namespace DrateVio.Virtual.Types.NFSe.Migrate
{
	[Serializable]
	public class ExportacaoDocumentoConsultaLote
	{
		public string CnpjEmpresa { get; set; }
		public string ProtNumero { get; set; }

		/// <summary>The object as XML text.</summary>
		public string Serialize()
		{
			using (var lEscritor = new System.IO.StringWriter())
			{
				new System.Xml.Serialization.XmlSerializer(typeof(ExportacaoDocumentoConsultaLote)).Serialize(lEscritor, this);
				return lEscritor.ToString();
			}
		}
	}
}
