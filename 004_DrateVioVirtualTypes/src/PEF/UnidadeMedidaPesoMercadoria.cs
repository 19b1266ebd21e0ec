using System;

namespace DrateVio.Virtual.Types.PEF
{
	/// <summary>The unit an invoice's cargo is weighed in (NotaFiscal/Documento.UnidadeMedidaMercadoria): 1 tonnes, 2 kilograms.</summary>
	public enum UnidadeMedidaPesoMercadoria
	{
		Tonelada = 1,
		Kilograma = 2
	}
}
