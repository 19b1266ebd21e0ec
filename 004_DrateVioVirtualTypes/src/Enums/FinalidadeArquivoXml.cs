using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>What an XML export by the document's keys is for (DrateVioVirtual2.ExportXmlDynamic).</summary>
	public enum FinalidadeArquivoXml
	{
		DistribuicaoCancelamento = 1,
		DistribuicaoEvento = 2
	}
}
