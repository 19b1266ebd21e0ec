using System;

namespace DrateVio.Virtual.Types.NFSe.Migrate
{
	/// <summary>
	/// An InvoiCy reply kept for a download request (table filaimportacaoxmlnfsemigrate_retws):
	/// one per request, operation and protocol (Complemento).
	/// </summary>
	[Serializable]
	public class FilaImportacaoXmlNFSemigrate_retws : BaseTypes
	{
		public long id { get; set; }
		public long idFilaimPortXmlNFSemig { get; set; }
		public int Operacao { get; set; }
		public string Complemento { get; set; }
		public string XmlRetorno { get; set; }
		public DateTime? DtInc { get; set; }
		public DateTime? DtAlt { get; set; }
	}
}
