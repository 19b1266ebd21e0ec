using System;

namespace DrateVio.Virtual.Types.SolriRa.Enums
{
	/// <summary>The format of a file kept in arquivogerenciadorarisco (column tipoarquivo).</summary>
	public enum TipoArquivoGR
	{
		XML = 1
	}
}
