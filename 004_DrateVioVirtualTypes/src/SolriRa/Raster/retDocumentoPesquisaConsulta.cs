using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class retDocumentoPesquisaConsulta
	{
		public int CodErro { get; set; }
		public string Conteudo { get; set; }
		public string Gerou { get; set; }
		public string MsgErro { get; set; }
	}
}
