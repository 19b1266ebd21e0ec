using System;

namespace DrateVio.Virtual.Types.PEF
{
	/// <summary>How an invoice's cargo loss is charged (NotaFiscal/Documento.TipoCalculo): 1 no loss charged, 2 only
	/// what passes the tolerance, 3 all of it.</summary>
	public enum TipoCalculoPEF
	{
		SemQuebra = 1,
		QuebraSomenteUltrapassado = 2,
		QuebraIntegral = 3
	}
}
