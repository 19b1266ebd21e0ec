using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	/// <summary>The query of the document of a research at Raster.</summary>
	[Serializable]
	public class GetDocumentoPesquisaConsulta : DrateVio.Virtual.Types.SolriRa.Raster.Requisicao
	{
		public int CodPesquisa { get; set; }
	}
}
