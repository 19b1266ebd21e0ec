using System;

namespace DrateVio.Virtual.Types.NFSe
{
	/// <summary>A request to download from InvoiCy the NFS-e issued to the branch in a period (table filaimportacaoxmlnfsemigrate).</summary>
	[Serializable]
	public class FilaImportacaoXmlNFSemigrate : BaseTypes
	{
		public DateTime DtAlt { get; set; }
		public DateTime DtFinal { get; set; }
		public DateTime DtInicial { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public string MensagemRetorno { get; set; }
		public string ProtocoloConsultaRetorno { get; set; }
		public string ProtocoloConsultaRetornoContinua { get; set; }
		public int Situacao { get; set; }
		public long id { get; set; }
		public string DTPrevisaoProtocoloContinuaLiberado { get; set; }
		public string DTPrevisaoProtocoloLiberado { get; set; }
	}
}
